/*
 * Runs the game from text commands. Main registers the levels, starts at the warning level, then
 * reads standard input one line at a time until input ends or Host.quit is set. Each line is split
 * into words and handed to Run. Run either advances time or input through Host, or finds objects
 * by name to message, move, turn or read. The commands that change the world end with one
 * Host.Step, and an error from a command is printed together with Help, without stopping the loop.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The start: does Unity's part. Starts at level 0 and reads commands from standard input, one a
/// line, until it ends or the game quits; prints what the screen shows.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed after each reported error.
    /// </summary>
    const string Help = "commands: wait SECONDS | key NAME | axis NAME VALUE | mouse X Y | send OBJECT MESSAGE [VALUE] | enter OBJECT | move OBJECT X Y Z | look OBJECT | get OBJECT COMPONENT MEMBER";

    /// <summary>
    /// Uses the invariant culture, so "1.5" parses the same on any machine. Bad text throws
    /// FormatException, which Main reports.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Turns a missing object into an ArgumentException naming it, which Main reports.
    /// </summary>
    static GameObject Find(string name) => Host.Find(name) ?? throw new ArgumentException("no object named " + name);

    /// <summary>
    /// Tries an int first, then a float, then keeps the text: "3" gives int 3, "0.5" gives float
    /// 0.5, and "open" stays a string.
    /// </summary>
    static object Value(string s)
    {
        if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
        if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
        return s;
    }

    public static void Main()
    {
        Levels.Register();
        // Register has to run first, so that the warning level is known to Host.
        Host.Start(Levels.Warning);
        Host.Step();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces are dropped, and the echo shows the words joined by single spaces.
            string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # are skipped without an echo.
            if (a.Length == 0 || a[0].StartsWith("#")) continue;
            Console.WriteLine("> " + string.Join(" ", a));
            try
            {
                Run(a);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is MissingMemberException || e is NullReferenceException)
            {
                Console.WriteLine("! " + e.Message + " (" + Help + ")");
            }
        }
    }

    static void Run(string[] a)
    {
        // wait, key, axis, mouse and get return straight away; the other known commands break out
        // of the switch and reach the Step below.
        switch (a[0])
        {
            case "wait":
                Host.Run(Number(a[1]));
                return;
            case "key":
                Host.Press(a[1]);
                return;
            case "axis":
                Host.SetAxis(a[1], Number(a[2]));
                return;
            case "mouse":
                Input.mousePosition = new Vector3(Number(a[1]), Number(a[2]), 0);
                return;
            case "send":
                // Everything after the message name is joined back into one value, so "send Door
                // Say hello world" passes the string "hello world".
                if (a.Length > 3) Find(a[1]).SendMessage(a[2], Value(string.Join(" ", a.Skip(3))));
                else Find(a[1]).SendMessage(a[2]);
                break;
            case "enter":
                // Always enters with the object named Player.
                Host.Enter(Find(a[1]), Find("Player"));
                break;
            case "move":
                Find(a[1]).transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
                break;
            case "look":
                // Always turns the object named FPSCamera.
                Find("FPSCamera").transform.LookAt(Find(a[1]).transform);
                break;
            case "get":
                GameObject g = Find(a[1]);
                // The word "GameObject" reads from the object itself. Any other word is a
                // component looked up by name; if the object has no such component, the read
                // throws, and Main reports it.
                object target = a[2] == "GameObject" ? g : g.GetComponent(a[2]);
                Console.WriteLine(a[1] + "." + a[2] + "." + a[3] + " = " + UnityRuntimeServices.GetProperty(target, a[3]));
                return;
            default:
                throw new ArgumentException("unknown command " + a[0]);
        }
        // Runs once after each send, enter, move or look.
        Host.Step();
    }
}
