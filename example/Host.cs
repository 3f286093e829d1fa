// The host's part of the Unity player: reads typed commands and turns them into input and frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
    /// <summary>
    /// A simulated finger: its phase is Began on its press frame, Moved only while Turn drags it,
    /// and Stationary after every frame.
    /// </summary>
    class Finger { public int id; public Vector2 position; public TouchPhase phase; }
    readonly List<Finger> fingers = new List<Finger>();
    /// <summary>
    /// Ids only ever increase, so each press is a new fingerId and a script that remembers a finger
    /// never takes a later press for it.
    /// </summary>
    int nextFinger;

    /// <summary>
    /// Reset clears the engine's shared state (objects, prefs, input, time, platform, screen)
    /// before the scene table is filled, so every Host starts alike.
    /// </summary>
    public Host()
    {
        Engine.Reset();
        Scenes.Register();
    }

    public void Start() => Do("scene " + Scenes.First);

    /// <summary>Carries out one command line; returns false for an unknown one.</summary>
    public bool Do(string line)
    {
        string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line runs no frame and still counts as known.
        if (a.Length == 0) return true;
        // The invariant culture lets "1.5" parse in any locale. A missing argument throws, and
        // Program prints the message.
        float F(int i) => float.Parse(a[i], System.Globalization.CultureInfo.InvariantCulture);
        switch (a[0])
        {
            case "scene": if (Engine.Load(a[1])) Frame(); break;
            case "pref": PlayerPrefs.SetString(a[1], string.Join(" ", a.Skip(2))); break;
            case "prefs": foreach (var p in PlayerPrefs.values) Console.WriteLine(p.Key + " = " + p.Value); break;
            case "platform": Application.platform = Enum.Parse<RuntimePlatform>(a[1]); break;
            case "screen": Screen.width = (int)F(1); Screen.height = (int)F(2); break;
            case "wait": Run(F(1)); break;
            // Two frames: the touch exists only in the first.
            case "tap": Press(Centre(a[1])); Release(); break;
            case "hold":
                Press(Centre(a[1]));
                // Press has already run one frame, so it is subtracted: "hold Volante 1" at 0.02 s
                // keeps the finger down for 1 + 49 frames, then adds a release frame. Without a
                // time, the finger stays down through later commands until release.
                if (a.Length > 2) { Run(F(2) - Time.deltaTime); Release(); }
                break;
            case "turn": Turn(a[1], F(2)); break;
            case "release": Release(); break;
            // Click coordinates count from the top left, as GUI rectangles do. With height 720,
            // "click 100 20" gives mousePosition (100, 700), which GUI.Button flips back to (100,
            // 20).
            case "click": Press(new Vector2(F(1), Screen.height - F(2))); Release(); break;
            case "key":
                Input.keys.Add(Enum.Parse<KeyCode>(a[1]));
                Frame();
                if (a.Length > 2) { Run(F(2) - Time.deltaTime); Release(); }
                break;
            case "axis": Input.axes[a[1]] = F(2); break;
            case "speed": Truck().rigidbody.velocity = Truck().transform.rotation * Vector3.forward * F(1); break;
            case "rpm": foreach (WheelCollider w in Engine.objects.Select(o => o.GetComponent<WheelCollider>()).OfType<WheelCollider>()) w.rpm = F(1); break;
            case "yaw": Find(a[1]).transform.rotation = Quaternion.Euler(0, F(2), 0); break;
            // While the pair stays listed, every frame sends OnTriggerStay to both sides; no enter
            // message is sent here.
            case "trigger": Engine.overlaps.Add((Collider(a[1]), Collider(a[2]))); Frame(); break;
            case "leave":
                // The pair is matched by name in the order given, so leave must list the two names
                // in the order trigger used.
                Engine.overlaps.RemoveAll(o => o.a.name == a[1] && o.b.name == a[2]);
                Engine.Touching(Collider(a[1]), Collider(a[2]), "OnTriggerExit");
                Frame();
                break;
            case "collide": Engine.Touching(Collider(a[1]), Collider(a[2]), "OnCollisionEnter"); Frame(); break;
            case "show":
                // "show gui" prints what OnGUI drew in the latest frame. Object names may contain
                // spaces, such as Main Camera, so the rest of the line is the name.
                if (a[1] == "gui") GUI.drawn.ForEach(Console.WriteLine);
                else Show(Find(string.Join(" ", a.Skip(1))));
                break;
            default: return false;
        }
        return true;
    }

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);
    static Collider Collider(string name) => Find(name).GetComponent<Collider>() ?? throw new ArgumentException(name + " has no collider");
    static GUITexture Texture(string name) => Find(name).GetComponent<GUITexture>() ?? throw new ArgumentException(name + " has no texture");
    static CamionManejo Truck() => Engine.objects.Select(o => o.GetComponent<CamionManejo>()).First(c => c != null);

    /// <summary>
    /// The centre of the inset in screen pixels, origin bottom left: Volante's (20, 20, 240, 240)
    /// gives (140, 140).
    /// </summary>
    static Vector2 Centre(string name)
    {
        Rect r = Texture(name).pixelInset;
        return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
    }

    /// <summary>A finger turns round the centre of the named texture by the given degrees (counter-clockwise positive) and stays on it.</summary>
    void Turn(string name, float degrees)
    {
        Rect r = Texture(name).pixelInset;
        Vector2 c = Centre(name);
        float radius = r.height / 3;
        // The finger starts at the top of a circle whose radius is a third of the height: for
        // Volante the radius is 80, so (140, 220).
        Finger f = Press(new Vector2(c.x, c.y + radius));
        // Steps are at most 10°: 45 makes 5 steps of 9°, and 0 makes none. Small steps keep each
        // frame's change far below 180°, so the angle difference between frames is read the right
        // way round.
        for (int step = 1, steps = (int)Math.Ceiling(Math.Abs(degrees) / 10) ; step <= steps; step++)
        {
            float at = (90 + degrees * step / steps) * Mathf.Deg2Rad;
            f.position = new Vector2(c.x + radius * (float)Math.Cos(at), c.y + radius * (float)Math.Sin(at));
            f.phase = TouchPhase.Moved;
            Frame();
        }
        // A last frame with the finger Stationary. It stays pressed, so the wheel holds its angle
        // until release.
        Frame();
    }

    Finger Press(Vector2 position)
    {
        // New fingers join any still held, so a pedal can stay pressed while the wheel turns.
        Finger f = new Finger { id = nextFinger++, position = position, phase = TouchPhase.Began };
        fingers.Add(f);
        Frame();
        return f;
    }

    void Release()
    {
        // All fingers and keys go at once; the touches simply vanish, with no Ended phase.
        fingers.Clear();
        Input.keys.Clear();
        Frame();
    }

    void Run(float seconds)
    {
        // Frames = round(seconds / deltaTime): 1 s at 0.02 s gives 50, and anything under half a
        // frame gives none.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame();
    }

    void Frame()
    {
        Input.touches = fingers.Select(f => new Touch { fingerId = f.id, position = f.position, phase = f.phase }).ToArray();
        Input.mouseHeld = fingers.Count > 0;
        // The first finger also plays the left mouse button for the editor branches. mouseDown
        // holds only on its Began frame, and mousePosition keeps its last value once no finger is
        // down.
        Input.mouseDown = fingers.Count > 0 && fingers[0].phase == TouchPhase.Began;
        if (fingers.Count > 0) Input.mousePosition = fingers[0].position;
        Engine.Frame();
        // Resetting after the frame means a Began phase is seen for exactly one frame.
        foreach (Finger f in fingers) f.phase = TouchPhase.Stationary;
    }

    /// <summary>Prints an object's components and their public fields, like the editor's inspector.</summary>
    static void Show(GameObject o)
    {
        Console.WriteLine(o.name + (o.activeInHierarchy ? "" : " (inactive)") + (o.tag != "Untagged" ? " tag " + o.tag : ""));
        // Fields declared on UnityEngine.Object itself are skipped; static fields are read with no
        // instance.
        foreach (Component c in o.components)
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ",
                c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                    .Where(f => f.DeclaringType != typeof(UnityEngine.Object))
                    .Select(f => (f.IsStatic ? "static " : "") + f.Name + " = " + Format(f.GetValue(f.IsStatic ? null : c)))));
    }

    /// <summary>
    /// The string case must precede IEnumerable, since a string is enumerable too; list elements
    /// are formatted recursively.
    /// </summary>
    static string Format(object v) => v switch
    {
        null => "None",
        string s => "\"" + s + "\"",
        IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]",
        _ => v.ToString(),
    };
}
