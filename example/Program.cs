// The host's part, which Unity plays in the real game: it registers the scenes, loads the menu, runs the frames
// and passes the mouse, one typed command a line (hover NAME, click NAME, wait N, look).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Hovered is the object that last got OnMouseOver, so a hover or click on another object first
/// sends it OnMouseExit.
/// </summary>
public static class Program
{
    private static GameObject hovered;

    public static void Main()
    {
        bool quit = false;
        // Quit raises this event, and the loop then stops after the current command, leaving later
        // lines unread.
        Application.quitting += () => quit = true;
        Load(0);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Load(int scene)
    {
        // The build list is refilled on every load, so index 0 is the menu and 1 the game; the
        // frame after loading gives the active new scripts Start and a first Update.
        Engine.buildList.Clear();
        Engine.buildList.Add(Scenes.Menu);
        Engine.buildList.Add(Scenes.Game);
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    public static void Command(string line)
    {
        // The line splits into at most two parts, so a name may hold spaces; Find matches it
        // against the end of an active object's path.
        string[] words = line.Trim().Split(' ', 2);
        GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        if ((words[0] == "hover" || words[0] == "click") && target == null)
        {
            Console.WriteLine("nothing active is named " + words.Last());
        }
        else if (words[0] == "hover" || words[0] == "click")
        {
            // Hovering the same object again sends no exit.
            if (hovered != null && hovered != target)
            {
                hovered.SendMessage("OnMouseExit");
            }
            hovered = target;
            target.SendMessage("OnMouseOver");
            if (words[0] == "click")
            {
                target.SendMessage("OnMouseDown");
                target.GetComponent<Button>()?.onClick.Invoke();
            }
        }
        else if (words[0] == "wait")
        {
            // The count is parsed on every pass, and with the frame at the end, "wait 30" advances
            // 31 frames.
            for (int frame = 0; frame < int.Parse(words[1]); frame++)
            {
                Engine.Frame();
            }
        }
        else if (words[0] == "look")
        {
            Look();
        }
        else
        {
            Console.WriteLine("commands: hover NAME, click NAME, wait N, look");
        }
        Engine.Frame();
    }

    private static void Look()
    {
        foreach (GameObject shown in Engine.objects.Where(found => found.activeInHierarchy))
        {
            Text text = shown.GetComponent<Text>();
            Image image = shown.GetComponent<Image>();
            SpriteRenderer renderer = shown.GetComponent<SpriteRenderer>();
            if (text != null || image != null || renderer != null)
            {
                // ?? binds tighter than ?:, so "-" marks only a missing sprite, while a Text
                // prints its text as it is.
                Console.WriteLine(Engine.PathOf(shown.transform) + ": " + (text != null ? text.text : (image != null ? image.sprite : renderer.sprite)?.name ?? "-"));
            }
        }
    }
}
