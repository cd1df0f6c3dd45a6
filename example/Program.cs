// The example host: it plays the engine's part for the scripts in src/. It builds each scene from
// the scripts that belong to it, runs frames, and takes the player's taps, keys and triggers as
// lines typed on standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Host drives the loop that the scripts run in. Main feeds each typed line to Run, and Run hands
/// it to the stepping, display or Call paths. SceneManager.Flush calls Build through the Builder
/// hook whenever a load is pending, so Start has to install Build before the first load.
/// </summary>
public static class Host
{
    /// <summary>The length of one frame, in real seconds.</summary>
    public const float Frame = 0.1f;

    /// <summary>
    /// The scene names map to the full type names of the scripts they contain. A namespaced name
    /// such as CompleteProject.Purchaser needs its namespace to be found. A scene that is not
    /// listed here, such as Loading, is built with no objects.
    /// </summary>
    static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
    {
        ["PlayScreen"] = new[] { "PlayScreen", "TruckSelection", "LevelSelection", "ClrScript", "ClrScriptRange", "CompleteProject.Purchaser", "play", "QuestionMark", "ShareImage", "GameSound" },
        ["Game"] = new[] { "Player", "TimerScript", "PauseSetting", "SoundScript", "ObjectHandler", "teriancolor", "SnowHandler", "manage", "ShowCoinsInGamePlay", "NosHere", "LeaveRain", "SnowCol", "CubeGround", "MiniBusTargetGet", "pole_Activate", "camColl", "LookAtBehaviour", "LookAtCameraBehaviour", "TargetAim", "TargetAim2", "RotateBehaviour", "ScrollBehaviour" },
    };

    // ObjectHandler only ever switches its trailers off, so they start active; so does the car's canvas.
    static readonly string[] startActive = { "trailer", "tanker", "semi", "logger", "rcccanvas" };
    /// <summary>
    /// The script names in scenes are looked up in this assembly, the one that holds PlayScreen.
    /// </summary>
    static readonly Assembly scripts = typeof(PlayScreen).Assembly;
    /// <summary>
    /// Build clears this cache at the start of each scene. Within one scene, every public field
    /// with the same kind and the same lowercased name receives one shared object.
    /// </summary>
    static readonly Dictionary<string, object> made = new Dictionary<string, object>();

    /// <summary>
    /// The loop stops when the program asks to quit or when standard input runs out.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Starts the program at scene 0, which hands on to the menu.</summary>
    public static void Start()
    {
        // This flag is reset so that Start can be called again after an earlier quit.
        Application.quitRequested = false;
        // Build must be hooked in before the first load, because Flush invokes Builder for each
        // scene it loads.
        SceneManager.Builder = Build;
        Application.LoadLevel(0);
        // Flush loops until no load is pending. Any follow-on load, such as the hand-on from
        // Loading, is therefore built here too.
        SceneManager.Flush();
    }

    static void Build(string scene)
    {
        made.Clear();
        // Loading only requests the menu. If that request leaves a load pending, the loop in Flush
        // builds PlayScreen straight after this call, once Awaken has run.
        if (scene == "Loading") Application.LoadLevel("PlayScreen");
        if (!scenes.TryGetValue(scene, out var names)) return;
        var behaviours = new List<MonoBehaviour>();
        foreach (var full in names)
        {
            var type = scripts.GetType(full);
            var go = new GameObject(type.Name);
            behaviours.Add((MonoBehaviour)go.AddComponent(type));
            // Only Player receives the Player tag, a car controller and a Rigidbody. The car
            // controller also goes into behaviours, so its null public fields are filled like a
            // script's.
            if (type.Name != "Player") continue;
            go.tag = "Player";
            behaviours.Add(go.AddComponent<RCC_CarControllerV3>());
            go.AddComponent<Rigidbody>();
        }
        // The Game scripts look these objects up by tag. Camera.main finds Main Camera by its tag,
        // and GetComponent then adds the Camera.
        if (scene == "Game")
        {
            new GameObject("busgate").tag = "busgate";
            new GameObject("Cubes").tag = "Cubes";
            new GameObject("Main Camera").tag = "MainCamera";
        }
        // Fields are filled only after every script object exists. Only public instance fields
        // that are still null get a value. Value-type fields are never null, so they keep their
        // defaults.
        foreach (var b in behaviours)
            foreach (var f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(b) == null) f.SetValue(b, Fill(f.FieldType, f.Name));
    }

    // In place of scene files: an object named after the field, one per name and kind in a scene.
    static object Fill(Type type, string name)
    {
        // Every float[] field gets 15 values counting up by 60: 60, 120, and so on up to 900.
        if (type == typeof(float[])) return Enumerable.Range(1, 15).Select(i => 60f * i).ToArray();
        // Other arrays get 15 elements, each filled under its own name. A field called trucks, for
        // example, gets objects named trucks[0] through trucks[14], so no two elements share an
        // object.
        if (type.IsArray)
        {
            var array = Array.CreateInstance(type.GetElementType(), 15);
            for (int i = 0; i < 15; i++) array.SetValue(Fill(type.GetElementType(), name + "[" + i + "]"), i);
            return array;
        }
        // GameObject fields and all Component fields share the "object" kind. A GameObject field
        // and a Text field both named Score therefore share the key object:score and the same
        // GameObject.
        bool isObject = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
        string lower = name.ToLowerInvariant(), key = (isObject ? "object" : type.Name) + ":" + lower;
        if (!made.TryGetValue(key, out var thing))
        {
            if (isObject)
            {
                var go = new GameObject(name);
                // A new object is inactive unless its lowercased name exactly matches an entry in
                // startActive.
                go.SetActive(startActive.Contains(lower));
                thing = go;
            }
            else if (type == typeof(Texture2D)) thing = new Texture2D(1, 1) { name = name };
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                // Other engine objects are created through their parameterless constructor and
                // named after the field.
                thing = Activator.CreateInstance(type);
                ((UnityEngine.Object)thing).name = name;
            }
            else return null;
            // Only objects are cached. Strings and other plain types come back null and never
            // reach this line.
            made[key] = thing;
        }
        // A GameObject field gets the object itself. Any other component field gets a component of
        // the shared object.
        if (type == typeof(GameObject) || !isObject) return thing;
        var owner = (GameObject)thing;
        // This checks for an existing component before GetComponent runs, since GetComponent adds
        // the component when it is missing.
        bool had = owner.Components.Any(type.IsInstanceOfType);
        var component = owner.GetComponent(type);
        // Hidden UI: a canvas starts disabled, but for RCCCanvas.
        if (!had && component is Canvas canvas) canvas.enabled = owner.activeSelf;
        return component;
    }

    /// <summary>Carries out one typed command; false once the program has ended.</summary>
    public static bool Run(string line)
    {
        // The line splits into a command and at most one argument, and the argument keeps any
        // spaces it contains.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        // The number of seconds is rounded to whole frames. For example, "wait 1" runs 10 frames,
        // while "wait 0.04" runs none.
        if (words[0] == "wait")
            for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame); i > 0; i--) PlayerLoop.RunFrame(Frame);
        else if (words[0] == "key")
        {
            // RunFrame clears the held keys at its end, so a pressed key counts for exactly one
            // frame.
            Input.Press(words[1]);
            PlayerLoop.RunFrame(Frame);
        }
        else if (words[0] == "show") Show();
        else if (words[0] == "prefs")
            foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key)) Console.WriteLine(p.Key + " = " + p.Value);
        else Call(words[0], words.Length > 1 ? words[1] : null);
        // Flushing here means a load requested by this command happens before the next command is
        // read.
        SceneManager.Flush();
        return !Application.quitRequested;
    }

    /// <summary>
    /// Find returns the first matching component in scene order, including components on inactive
    /// objects and disabled components. The match is on either the short or the full type name.
    /// </summary>
    public static T Find<T>(string name) where T : Component =>
        SceneManager.Objects.SelectMany(o => o.Components).OfType<T>().FirstOrDefault(c => c.GetType().Name == name || c.GetType().FullName == name);

    static void Call(string command, string arg)
    {
        // The split is at the last dot, so "CompleteProject.Purchaser.BuyX" names the script
        // CompleteProject.Purchaser and the member BuyX. A command with no dot finds no script and
        // ends up in the final message.
        int dot = command.LastIndexOf('.');
        var script = dot > 0 ? Find<MonoBehaviour>(command.Substring(0, dot)) : null;
        string member = command.Substring(dot + 1);
        // Only public fields are found here, and a field takes precedence over a method with the
        // same name.
        var field = script?.GetType().GetField(member);
        // The method is the first one with this name, whatever its visibility. When names are
        // overloaded, this parameter check is made against the first one only.
        var method = script?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == member);
        var parameter = method?.GetParameters().FirstOrDefault()?.ParameterType;
        // The argument is converted with the invariant culture, so "ObjectHandler.speed 12.5" sets
        // 12.5 in any locale.
        if (field != null && arg != null)
            field.SetValue(script, Convert.ChangeType(arg, field.FieldType, CultureInfo.InvariantCulture));
        else if (method != null && method.IsPublic && parameter == null) PlayerLoop.Send(script, member);
        else if (parameter == typeof(Collision))
            PlayerLoop.Send(script, member, new Collision { gameObject = arg == null ? null : Other(arg) });
        else if (parameter == typeof(Collider) && arg != null) PlayerLoop.Send(script, member, Other(arg).GetComponent<Collider>());
        else Console.WriteLine("nothing in the scene answers " + (command + " " + arg).Trim());
    }

    // The other collider: the scene's active object with that tag, else a new one that stays in the scene.
    static GameObject Other(string tag) => GameObject.FindWithTag(tag) ?? new GameObject(tag) { tag = tag };

    /// <summary>
    /// Show prints one line per object, in scene order.
    /// </summary>
    static void Show()
    {
        foreach (var o in SceneManager.Objects)
        {
            var parts = new List<string> { o.name + (o.activeSelf ? " active" : " inactive") + " tag=" + o.tag + " pos=" + o.transform.position };
            // The first matching case wins. This is why RCC_CarControllerV3 comes before the
            // general MonoBehaviour case. Components that match no case, such as Transform or
            // Collider, are not listed.
            foreach (var c in o.Components)
                switch (c)
                {
                    case Canvas x: parts.Add("Canvas " + (x.enabled ? "enabled" : "disabled")); break;
                    case Text x: parts.Add("Text \"" + x.text.Replace("\n", "\\n") + "\""); break;
                    case Button x: parts.Add("Button " + (x.interactable ? "interactable" : "not interactable")); break;
                    // materials returns a copy, so reading it here changes nothing.
                    case Renderer x: parts.Add("Renderer " + string.Join(",", x.materials.Select(m => m.name))); break;
                    case Animator x: parts.Add("Animator " + string.Join(",", x.values.Select(v => v.Key + "=" + v.Value))); break;
                    case AudioSource x: parts.Add("AudioSource " + x.clip?.name + (x.isPlaying ? " playing" : "")); break;
                    case Rigidbody x: parts.Add("Rigidbody " + x.constraints); break;
                    case RCC_CarControllerV3 x: parts.Add("speed " + x.speed); break;
                    case MonoBehaviour x: parts.Add(x.GetType().Name); break;
                }
            Console.WriteLine(string.Join(" | ", parts));
        }
    }
}
