/*
 * Drives the scene from text commands. The constructor clears the host, builds the scene, wakes it
 * and runs one frame. Main then feeds each input line to Run and prints what Run returns. Run
 * drops comments, splits the line into words and passes them to Command, turning any exception
 * into a one-line message so the following commands still run. Command resolves object paths
 * through Scene.Find and sends the messages that a touch, a drag or a slider would send. After
 * construction, only the frames command calls Host.Frame.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

// The host's part: loads the scene, runs its frames and routes typed commands to its objects as
// NGUI's camera and the scene's button events would.
public class Player
{
    /// <summary>
    /// The scene is built after Host.Clear and before Host.Awake, and then one frame of 1/60 s runs
    /// before the first command.
    /// </summary>
    public Player()
    {
        Host.Clear();
        Scene.Build();
        Host.Awake();
        Host.Frame(1f / 60f);
    }

    public static void Main(string[] args)
    {
        Player player = new Player();
        // With a file argument the commands come from that file, otherwise from standard input;
        // the loop ends at the end of input.
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        for (string line; (line = input.ReadLine()) != null;)
            Console.Write(player.Run(line));
    }

    // Runs one command line and returns what it prints.
    public string Run(string line)
    {
        // Text after the first '#' is dropped and repeated spaces collapse, so 'press
        // Panel/PlayAll  # tap' gives the words press and Panel/PlayAll; a blank or comment-only
        // line prints nothing.
        string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        try
        {
            return Command(words[0], words.Skip(1).ToArray());
        }
        catch (Exception e)
        {
            // A failure such as a bad number, a missing path or a name absent from Scene.prefabs
            // prints the line and the exception's message instead of ending the run.
            return line.Trim() + ": " + e.Message + "\n";
        }
    }

    string Command(string name, string[] args)
    {
        // drag keeps its last two words as values, and slide and send keep their last one. The
        // words before them are joined back with spaces into the path, so 'slide Line
        // Anchor1/VerticalSliderB/VerticalSliderB_slider 0.3' gives that path and 0.3. With too
        // few words the command throws, and Run reports it.
        int tail = name == "drag" ? 2 : name == "slide" || name == "send" ? 1 : 0;
        string path = string.Join(" ", args.Take(args.Length - tail));
        string[] values = args.Skip(args.Length - tail).ToArray();
        switch (name)
        {
            case "press":
                GameObject pressed = Touch(path);
                // A press is sent as OnPress(true) then OnPress(false), a full tap in one command;
                // DontRequireReceiver lets objects without a handler take it silently.
                pressed.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                pressed.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                break;
            case "drag":
                Touch(path).SendMessage("OnDrag", new Vector2(Number(values[0]), Number(values[1])), SendMessageOptions.DontRequireReceiver);
                break;
            case "slide":
                Touch(path).GetComponent<UISlider>().value = Number(values[0]);
                break;
            case "send":
                Find(path).SendMessage(values[0]);
                break;
            case "pointer":
                Input.mousePosition = new Vector3(Number(args[0]), Number(args[1]), 0f);
                break;
            case "spawn":
                UnityEngine.Object.Instantiate(Scene.prefabs[path]);
                break;
            case "pref":
                PlayerPrefs.SetInt(args[0], int.Parse(args[1], CultureInfo.InvariantCulture));
                break;
            case "frames":
                // 'frames 30' runs 30 frames of 1/60 s, 'frames 10 0.1' runs ten frames of 0.1 s,
                // and a count of zero or less runs none.
                float deltaTime = args.Length > 1 ? Number(args[1]) : 1f / 60f;
                for (int n = int.Parse(args[0], CultureInfo.InvariantCulture); n > 0; n--)
                    Host.Frame(deltaTime);
                break;
            case "show":
                StringBuilder shown = new StringBuilder(path + "\n");
                foreach (Component c in Find(path).GetComponents<Component>())
                    shown.Append("  " + Describe(c) + "\n");
                return shown.ToString();
            default:
                return "unknown command: " + name + "\n";
        }
        return "";
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Find(string path) => Scene.Find(path) ?? throw new ArgumentException("no object at this path");

    // A touch reaches the object unless a disabled collider on it blocks it.
    static GameObject Touch(string path)
    {
        GameObject go = Find(path);
        Collider collider = go.GetComponent<Collider>();
        if (collider != null && !collider.enabled)
            throw new InvalidOperationException("touch blocked, its collider is disabled");
        return go;
    }

    // The component's type with the public fields and values that the inspector shows, static ones too.
    static string Describe(Component c)
    {
        StringBuilder text = new StringBuilder(c.GetType().Name + ":");
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
        // Walks from the component's own type up to, but not including, Component. DeclaredOnly
        // makes each level list only its own members, so none repeats and Component's members
        // never show.
        for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(flags))
                if (!f.IsDefined(typeof(HideInInspector)))
                    text.Append(" " + f.Name + "=" + Format(f.GetValue(c)));
            foreach (PropertyInfo p in t.GetProperties(flags))
                if (p.GetIndexParameters().Length == 0 && p.CanRead)
                    text.Append(" " + p.Name + "=" + Format(p.GetValue(c)));
        }
        return text.ToString();
    }

    static string Format(object value)
    {
        // Cases are tried in order: string comes before IEnumerable so text is not printed
        // character by character, and UnityEngine.Object before it so objects show by name. Floats
        // keep up to three decimals, so 0.33333 shows as 0.333 and 1f as 1.
        switch (value)
        {
            case null: return "null";
            case float f: return f.ToString("0.###", CultureInfo.InvariantCulture);
            case double d: return d.ToString("0.###", CultureInfo.InvariantCulture);
            case string s: return "\"" + s + "\"";
            case UnityEngine.Object o: return o.name;
            case UIWidget.AnchorPoint a: return "relative:" + Format(a.relative);
            case IEnumerable e: return "[" + string.Join(" ", e.Cast<object>().Select(Format)) + "]";
            default: return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
