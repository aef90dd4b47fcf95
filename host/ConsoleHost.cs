/*
 * Drives the app from typed lines. Start installs the Engine hooks (level loader, URL opener, log
 * sink), loads the main scene and prints the whole view once as a baseline. Each call to Do parses
 * one action and raises the same messages and wired calls that the scene's controls would get. It
 * then runs a pause of frames and prints only the difference between the new View and the last one
 * printed. Bad input surfaces as ArgumentException and is printed without running frames. The
 * shown dictionary and the logged set carry state between calls, so Start must come before Do.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace FallClearance.Host
{
    /// <summary>
    /// Plays the engine's part for the app: loads the main scene, runs frames, delivers typed user
    /// actions as the scene's wiring would, and prints what the screen shows (after an action, only
    /// what changed).
    /// </summary>
    public class ConsoleHost
    {
        /// <summary>
        /// One frame of simulated time in seconds, so 50 frames make a second, the rate the help
        /// text quotes for run.
        /// </summary>
        public const float FrameTime = 0.02f;
        /// <summary>The frames of the short pause before a user's next action, 0.2 s.</summary>
        public const int Pause = 10;

        /// <summary>
        /// Printed by the help action, and the error messages point to it, so it has to stay in
        /// step with the cases in Do.
        /// </summary>
        public const string Help =
            "actions, one a line:\n" +
            "  tap <control> [text]          tap a button, toggle or other control; text is a link's address\n" +
            "  slide <slider> <0..1>         move a slider (its name with or without \" Slider\")\n" +
            "  drag <object> <dx> <dy>       drag on the drawing, in pixels\n" +
            "  speed <object> <value>        set a body's falling speed (there is no physics)\n" +
            "  anim <position> <state>       give the panel animator its state and position\n" +
            "  screen <width> <height>       resize the screen\n" +
            "  run <frames>                  run frames (" + "50 a second)\n" +
            "  show                          print the whole screen\n" +
            "  end                           stop";

        /// <summary>
        /// Every print, log line and opened link goes here, never straight to the console.
        /// </summary>
        readonly TextWriter output;
        /// <summary>
        /// The view as last printed, with View's keys. Print compares against it and then replaces
        /// it, so Print(true) has to fill it once before any diff means anything.
        /// </summary>
        Dictionary<string, string> shown = new Dictionary<string, string>();
        /// <summary>
        /// Log lines already printed during the current action. Do clears it first, so a repeated
        /// line shows once per action but shows again on a later action.
        /// </summary>
        readonly HashSet<string> logged = new HashSet<string>();

        public ConsoleHost(TextWriter output)
        {
            this.output = output;
        }

        /// <summary>Loads the main scene and runs the first 0.2 s, so that the first screen is open.</summary>
        public void Start()
        {
            // The hooks are set before LoadLevel, so the scene is built through Scenes.Build and
            // anything the first frames log or open already goes to output.
            Engine.LevelLoader = Scenes.Build;
            Engine.UrlOpener = url => output.WriteLine("open " + url);
            Engine.LogSink = WriteLog;
            Engine.LoadLevel(Scenes.Main);
            // Running the pause before the first print lets the first frames change the screen, so
            // the baseline shows an open screen.
            Run(Pause);
            Print(true);
        }

        public void Run(int frames)
        {
            // Stops early once the app asks to quit, so no frame runs after quitting. A count of
            // zero or less runs nothing.
            for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.RunFrame(FrameTime);
        }

        /// <summary>Carries out one typed action, runs the frames of a short pause (or those that "run"
        /// asks for) and prints what changed; false once the app has ended.</summary>
        public bool Do(string line)
        {
            // Splits on spaces only and drops empty entries, so a run of spaces counts as one.
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # return before the log set is cleared or any
            // frame runs, so a script of actions can carry remarks.
            if (words.Length == 0 || words[0].StartsWith("#")) return true;
            logged.Clear();
            // Every action except run waits the same 0.2 s pause afterwards.
            int frames = Pause;
            try {
                switch (words[0]) {
                case "tap": Tap(words); break;
                case "slide": Slide(Name(words, 1), Number(words, 1)); break;
                // Name(words, 2) takes everything between the verb and the last two words. The
                // second-to-last word is dx and the last is dy, so "drag Lanyard Camera 5 -3"
                // sends OnDrag (5, -3) to "Lanyard Camera".
                case "drag": Find(Name(words, 2)).SendMessage("OnDrag", new Vector2(Number(words, 2), Number(words, 1))); break;
                // A positive typed speed becomes a downward velocity on y.
                case "speed": Body(Name(words, 1)).velocity = new Vector3(0f, -Number(words, 1), 0f); break;
                case "anim": Animate(words); break;
                // Width is the second-to-last word and height the last, and the cast to int drops
                // any fraction.
                case "screen": Screen.SetResolution((int)Number(words, 2), (int)Number(words, 1), false); break;
                // The typed count replaces the pause, and a negative count runs no frames.
                case "run": frames = (int)Number(words, 1); break;
                // show, end, help and unknown words return before any frame runs and print no
                // diff.
                case "show": Print(true); return true;
                case "end": return false;
                case "help": output.WriteLine(Help); return true;
                default: output.WriteLine("unknown action '" + words[0] + "'; type help"); return true;
                }
            } catch (ArgumentException e) {
                output.WriteLine(e.Message);
                return true;
            }
            Run(frames);
            Print(false);
            // Quit is checked after the frames and the print, so an action that quits the app
            // still gets its changes printed before the loop stops.
            if (Engine.QuitRequested) output.WriteLine("the app has quit");
            return !Engine.QuitRequested;
        }

        static string Name(string[] words, int numbers)
        {
            // A name needs at least one word besides the verb and the given count of trailing
            // numbers.
            if (words.Length < 2 + numbers) throw new ArgumentException("'" + words[0] + "' needs a name and " + numbers + " number(s); type help");
            // Joins every word after the verb up to the trailing numbers, so a name may contain
            // spaces.
            return string.Join(" ", words.Skip(1).Take(words.Length - 1 - numbers));
        }

        static float Number(string[] words, int fromEnd)
        {
            // fromEnd counts from the end, with 1 meaning the last word. The invariant culture
            // makes "0.5" parse the same way on every locale.
            if (words.Length <= fromEnd || !float.TryParse(words[words.Length - fromEnd], NumberStyles.Float, CultureInfo.InvariantCulture, out float value)) {
                throw new ArgumentException("'" + words[0] + "' needs a number; type help");
            }
            return value;
        }

        static GameObject Find(string name)
        {
            // A failed lookup becomes an ArgumentException, which Do prints as a typed error.
            return GameObject.Find(name) ?? throw new ArgumentException("nothing named '" + name + "' is on the screen");
        }

        static Rigidbody Body(string name)
        {
            // Only an object that carries a Rigidbody can take a speed.
            return Find(name).rigidbody ?? throw new ArgumentException("'" + name + "' has no body");
        }

        static void Guard(Action action)
        {
            // Runs one handler and reports any exception through Debug.LogException, so a throwing
            // handler does not stop the rest of a press.
            try {
                action();
            } catch (Exception e) {
                UnityEngine.Debug.LogException(e);
            }
        }

        /// <summary>The longest run of words that names an object on screen is the control; the rest is its text.</summary>
        void Tap(string[] words)
        {
            // Tries the longest run of words first. For "tap Terms a b" it tries "Terms a b", then
            // "Terms a", then "Terms", and passes "a b" as the text. A name with spaces therefore
            // wins over a shorter name that is its prefix.
            for (int n = words.Length - 1; n >= 1; n--) {
                GameObject control = GameObject.Find(string.Join(" ", words.Skip(1).Take(n)));
                if (control != null) {
                    Press(control, string.Join(" ", words.Skip(1 + n)));
                    return;
                }
            }
            throw new ArgumentException("nothing named '" + string.Join(" ", words.Skip(1)) + "' is on the screen");
        }

        /// <summary>Pointer down, pointer up, then the click: a toggle changes, the scene's wiring and
        /// the OnClick message run when the control is interactable.</summary>
        static void Press(GameObject control, string text)
        {
            PointerEventData data = new PointerEventData();
            // Pointer down and up reach every handler even on a locked control; only what follows
            // the interactable check depends on it.
            foreach (IPointerDownHandler handler in control.GetComponents<IPointerDownHandler>()) Guard(() => handler.OnPointerDown(data));
            foreach (IPointerUpHandler handler in control.GetComponents<IPointerUpHandler>()) Guard(() => handler.OnPointerUp(data));
            Selectable selectable = control.GetComponent<Selectable>();
            if (selectable != null && !selectable.interactable) return;
            Toggle toggle = selectable as Toggle;
            // A tap only ever switches a grouped toggle on, never off, while a toggle without a
            // group flips.
            if (toggle != null) Guard(() => toggle.isOn = toggle.group != null || !toggle.isOn);
            // The wired action runs after the toggle has its new value and receives the tap's
            // remaining text.
            if (Scenes.Taps.TryGetValue(control.name, out Action<string> wired)) Guard(() => wired(text));
            // DontRequireReceiver lets a control without an OnClick method take a tap without
            // error.
            control.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        static void Slide(string name, float value)
        {
            // Accepts either the slider's own name or that name without " Slider", so "Lanyard
            // Length" becomes "Lanyard Length Slider", the key MakeSlider stored.
            if (!Scenes.SliderValues.ContainsKey(name)) name += " Slider";
            if (!Scenes.SliderValues.TryGetValue(name, out GameObject target)) throw new ArgumentException("no slider named '" + name + "'");
            // Find also fails when the slider is not active, so a slider on a hidden subscreen
            // cannot be moved.
            Slider slider = Find(name).GetComponent<Slider>();
            // The range is checked after the lookups, so a wrong name is reported before a wrong
            // value.
            if (value < 0f || value > 1f) throw new ArgumentException("a slider goes from 0 to 1");
            // The value text always gets PointerDown and PointerUp. UpdateValue only comes between
            // them when the slider is interactable and the value actually changes.
            target.SendMessage("PointerDown", SendMessageOptions.RequireReceiver);
            if (slider.interactable && slider.value != value) {
                slider.value = value;
                target.SendMessage("UpdateValue", SendMessageOptions.RequireReceiver);
            }
            target.SendMessage("PointerUp", SendMessageOptions.RequireReceiver);
        }

        static void Animate(string[] words)
        {
            // Uses the first Animator found; in the main scene the only one is on Side Panels.
            Animator animator = UnityEngine.Object.FindObjectOfType(typeof(Animator)) as Animator ?? throw new ArgumentException("no animator in this scene");
            // Number reads words[1] through a two-word array. A missing position becomes an empty
            // word that fails to parse, so the error names the verb.
            float position = Number(new[] { words[0], words.Length > 1 ? words[1] : "" }, 1);
            // Everything after the position is the state, so "anim 1 Left Panel" sets position 1
            // and state "Left Panel".
            animator.state = string.Join(" ", words.Skip(2));
            PanelsPosition panels = animator.GetComponent<PanelsPosition>();
            if (panels != null) panels.position = position;
        }

        /// <summary>Each distinct log line is printed once an action.</summary>
        void WriteLog(string line)
        {
            // Add returns false for a line already printed since the last Do began.
            if (logged.Add(line)) output.WriteLine("log: " + line);
        }

        /// <summary>Prints every line of the view, or only those that changed since the last print.</summary>
        public void Print(bool all)
        {
            // The view is rebuilt in full on each print; nothing is cached between prints.
            Dictionary<string, string> view = View();
            foreach (KeyValuePair<string, string> line in view) {
                // Prints new keys and keys whose value changed.
                if (all || !shown.TryGetValue(line.Key, out string before) || before != line.Value) output.WriteLine("  " + line.Key + ": " + line.Value);
            }
            if (!all) {
                // Keys from the last print that are now absent print as (gone), for example the
                // texts of a screen that closed.
                foreach (string gone in shown.Keys.Where(k => !view.ContainsKey(k))) output.WriteLine("  " + gone + ": (gone)");
            }
            shown = view;
        }

        /// <summary>What the screen shows: the scene and screen, the active texts by object name, the
        /// controls' states and where the drawing's objects stand.</summary>
        public static Dictionary<string, string> View()
        {
            // The scene name is always present.
            Dictionary<string, string> view = new Dictionary<string, string> { ["scene"] = Scenes.Current };
            // live includes inactive objects. It is used for counting names and for the
            // background, while every other line comes from active objects.
            List<GameObject> live = Engine.Live();
            List<GameObject> active = live.Where(g => g.activeInHierarchy).ToList();
            Global global = UnityEngine.Object.FindObjectOfType(typeof(Global)) as Global;
            // Top-level screens are the *SCREEN children of Canvas other than WHITE SCREEN, and a
            // *SUBSCREEN counts wherever it sits. Several open screens are joined with commas.
            string screen = string.Join(", ", active.Where(g => g.name.EndsWith("SCREEN") && g.name != "WHITE SCREEN" && g.transform.parent?.name == "Canvas"
                || g.name.EndsWith("SUBSCREEN")).Select(g => g.name));
            if (screen.Length > 0) view["screen"] = screen;
            // Objects under the Standing, Kneeling and Belly roots are skipped, because they only
            // hold pose positions and share names with the worker's parts.
            foreach (GameObject g in active.Where(g => !Poses.Contains(g.transform.root.name))) {
                // A name used by more than one live object is keyed as parent/name, for example
                // "Lanyard Tab/Label". A unique name, or a duplicate with no parent, keeps its own
                // name.
                string name = live.Count(o => o.name == g.name) > 1 && g.transform.parent != null ? g.transform.parent.name + "/" + g.name : g.name;
                Text text = g.GetComponent<Text>();
                // Newlines are escaped so each value stays on one printed line, and empty texts
                // are left out.
                if (text != null && text.text.Length > 0) view["text " + name] = text.text.Replace("\n", "\\n") + Style(text, global);
                Selectable control = g.GetComponent<Selectable>();
                string locked = control != null && !control.interactable ? " (locked)" : "";
                if (control is Toggle toggle) view["toggle " + name] = (toggle.isOn ? "on" : "off") + locked;
                if (control is Slider slider) view["slider " + name] = slider.value.ToString("0.00", CultureInfo.InvariantCulture) + locked;
                // Buttons have no value, so they print only locked or ready.
                if (control is Button) view["button " + name] = locked.Length > 0 ? "locked" : "ready";
                // Any script with an OnClick method, public or not, marks the object as a control,
                // since Press sends that message.
                if (g.GetComponents<MonoBehaviour>().Any(m => m.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)) view["control " + name] = "shown";
                // An arrow counts as shown when any renderer under it is enabled.
                if (g.GetComponent<AutoArrow>() != null) view["arrow " + name] = g.GetComponentsInChildren<Renderer>().Any(r => r.enabled) ? "shown" : "hidden";
                // Rope links are left out of the body lines.
                Rigidbody body = g.GetComponent<UltimateRopeLink>() == null ? g.rigidbody : null;
                // An object with a camera prints as a camera and never also as a body.
                if (g.GetComponent<Camera>() != null) view["camera " + name] = "size " + Number(g.GetComponent<Camera>().orthographicSize) + " at " + g.transform.position;
                else if (body != null) view["body " + name] = "at " + g.transform.position + (body.isKinematic ? " held" : " released") + ", speed " + Number(body.velocity.magnitude);
                UltimateRope rope = g.GetComponent<UltimateRope>();
                // The rope key is fixed, so with several ropes the last one visited wins; the
                // scale and animator keys behave the same way.
                if (rope != null) view["rope"] = Number(rope.TotalLength) + " ft (extension " + Number(rope.m_fCurrentExtension) + "), " + rope.transform.childCount + " segments";
                // Beams, bars and the fall clearance marker print their local position and a
                // height taken from their y scale.
                if (g.name.Contains("I-Beam") || g.name.Contains(" Bar") || g.name == "5. Fall Clearance") view["at " + name] = g.transform.localPosition + " height " + Number(g.transform.localScale.y);
                if (g.GetComponent<LineRenderer>() != null) view["line " + name] = g.GetComponent<LineRenderer>().positions[0] + " to " + g.GetComponent<LineRenderer>().positions[1];
                if (g.GetComponent<PositionPanel>() != null) view["panel " + name] = "at " + g.transform.localPosition;
                if (g.GetComponent<Resize>() != null) view["scale"] = Number(global.retina);
                // Uses the Text component read above from the same object.
                if (g.GetComponent<RetinaTextFontSize>() != null) view["font " + name] = text.fontSize.ToString(CultureInfo.InvariantCulture);
                if (g.GetComponent<RetinaPreferredHeight>() != null) view["height " + name] = Number(g.GetComponent<LayoutElement>().preferredHeight);
                if (g.GetComponent<CameraViewport>() != null) view["viewport " + name] = g.GetComponent<Camera>().rect.ToString();
                if (g.GetComponent<WarningHeight>() != null || g.GetComponent<ResultsHeight>() != null) view["height " + name] = Number(g.GetComponent<RectTransform>().sizeDelta.y);
                Animator animator = g.GetComponent<Animator>();
                // Bools print as name=value pairs.
                if (animator != null) view["animator"] = "state '" + animator.state + "', triggers " + string.Join(" ", animator.triggers) + ", bools " + string.Join(" ", animator.bools.Select(b => b.Key + "=" + b.Value));
            }
            GameObject background = global?.collagebackground;
            // The background line appears only while that object is live, and reads shown or
            // hidden from activeInHierarchy.
            if (background != null && live.Contains(background)) view["background"] = background.activeInHierarchy ? "shown" : "hidden";
            return view;
        }

        /// <summary>
        /// The root names of the pose objects that Scenes.Drawing builds.
        /// </summary>
        static readonly string[] Poses = { "Standing", "Kneeling", "Belly" };

        static string Number(float value)
        {
            // Prints up to two decimals with no trailing zeros, so 1.234 prints as 1.23 and 2.0 as
            // 2.
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>A text's colour by the name Global gives it, and bold, where it is not plain white.</summary>
        static string Style(Text text, Global g)
        {
            // The colour is named after the first public Color field of Global that equals the
            // text's colour. millerlightgrey and millerwhite are skipped so plain texts get no
            // tag, and without a Global no colour is named.
            FieldInfo colour = g == null ? null : typeof(Global).GetFields().FirstOrDefault(f => f.FieldType == typeof(UnityEngine.Color)
                && (UnityEngine.Color)f.GetValue(g) == text.color && f.Name != "millerlightgrey" && f.Name != "millerwhite");
            string style = (colour == null ? "" : colour.Name) + (text.fontStyle == FontStyle.Bold ? " bold" : "");
            // Trim drops the leading space when only bold applies, so a bold text with no named
            // colour shows [bold].
            return style.Length == 0 ? "" : " [" + style.Trim() + "]";
        }
    }
}
