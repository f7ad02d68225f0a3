// The start of the game: it does the Unity host's part. It registers the scenes, loads "Comienzo",
// then reads one command a line and runs one frame after each (README.md lists the commands).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the Unity host's part from standard input, and each accepted line is followed by exactly
/// one frame, so a command's effects show after that frame.
/// </summary>
public static class Program
{
    /// <summary>
    /// The seconds handed to every Engine.Step, so one second of play is 50 frames.
    /// </summary>
    public const float Frame = 0.02f;

    public static void Main()
    {
        // The loader must be set before the first Step, because LoadScene only records the scene
        // name and Step is what calls SceneLoader to build it.
        Engine.SceneLoader = Scenes.Load;
        SceneManager.LoadScene("Comienzo");
        // This first frame builds Comienzo and runs its Awake and Start calls before any command
        // is read.
        Engine.Step(Frame);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line runs no command and no frame.
            if (words.Length == 0) continue;
            Run(words);
            Engine.Step(Frame);
        }
        // SaveSystemSetup writes Profile.bin here.
        Application.Quit();
    }

    // Lets that much time pass, in frames.
    public static void Wait(float seconds)
    {
        // The frame count is rounded to the nearest whole frame, so Wait(0.3f) runs 15 frames and
        // Wait(19.9f) runs 995.
        for (int frame = 0; frame < Mathf.RoundToInt(seconds / Frame); frame++) Engine.Step(Frame);
    }

    static void Run(string[] words)
    {
        // Joins every word after the command, so "show Main Camera" finds an object whose name has
        // a space.
        GameObject named = GameObject.Find(string.Join(" ", words.Skip(1)));
        // Only the second word is used, so click, land and axis need names without spaces.
        GameObject first = words.Length > 1 ? GameObject.Find(words[1]) : null;
        // Only the last word is parsed, so "wait 2" gives 2 and "axis Horizontal -1" gives -1.
        bool hasNumber = float.TryParse(words.Last(), NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        switch (words[0])
        {
            // Calls that method on every script of the object, with the optional fourth word as
            // its one string argument.
            case "click" when first != null && words.Length >= 3:
                first.SendMessage(words[2], words.Length > 3 ? words[3] : null);
                break;
            case "wait" when hasNumber:
                Wait(number);
                break;
            case "land" when first != null && words.Length == 2:
                // Takes the first live Rigidbody2D in creation order, prints its name and sprite,
                // then reports it as colliding with the named object.
                var falling = UnityEngine.Object.FindObjectsOfType<Rigidbody2D>().FirstOrDefault();
                if (falling == null)
                {
                    Console.WriteLine("nothing is falling");
                    break;
                }
                Console.WriteLine(falling.name + " " + falling.GetComponent<SpriteRenderer>().sprite.name);
                first.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = falling.gameObject });
                break;
            case "axis" when words.Length == 3 && hasNumber:
                // The axis stays at this value on every later frame until another axis command
                // changes it.
                Engine.Axes[words[1]] = number;
                break;
            case "show" when named != null:
                foreach (var component in named.GetComponents<Component>()) Console.WriteLine(component.ToString());
                break;
            // Also reached when a command's guard fails, such as "click" on an object that does
            // not exist.
            default:
                Console.WriteLine("unknown command or object: " + string.Join(" ", words));
                break;
        }
    }
}
