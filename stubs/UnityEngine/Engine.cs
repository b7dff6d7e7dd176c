// Stand-in for the Unity engine: the host's side that Unity keeps to itself (the build list, the scene's objects,
// the frames) and the example drives; and SceneManager, which loads from that build list.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<Action> buildList = new List<Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static void Frame()
        {
            List<MonoBehaviour> behaviours = objects.Where(found => found.activeInHierarchy).SelectMany(found => found.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started).ToList())
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.gameObject.activeInHierarchy))
            {
                behaviour.Send("Update");
            }
        }

        public static string PathOf(Transform transform)
        {
            return transform.parent == null ? transform.name : PathOf(transform.parent) + "/" + transform.name;
        }

        internal static void Wake(GameObject root)
        {
            if (!root.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in root.components.OfType<MonoBehaviour>().Where(behaviour => !behaviour.awoken).ToList())
            {
                behaviour.awoken = true;
                behaviour.Send("Awake");
            }
            foreach (Transform child in root.transform.children.ToList())
            {
                Wake(child.gameObject);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            // The scene loads at once, clearing the old objects and waking the new roots before
            // returning, whereas Unity's LoadScene finishes the load only in the next frame.
            Engine.objects.Clear();
            Engine.buildList[sceneBuildIndex]();
            foreach (GameObject root in Engine.objects.Where(found => found.transform.parent == null).ToList())
            {
                Engine.Wake(root);
            }
        }
    }
}
