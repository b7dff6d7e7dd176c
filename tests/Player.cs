// What the player does and sees in the scene that the example runs.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Player
{
    public static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    /// <summary>
    /// Find sees only active objects, so a hidden one counts as not shown.
    /// </summary>
    public static bool Shown(string name) => GameObject.Find(name) != null;

    /// <summary>
    /// Gives null when the image has no sprite; fails if no active object has that name.
    /// </summary>
    public static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite?.name;

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
