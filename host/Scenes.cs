/*
 * Builds each scene by name for Engine.LevelLoader, creating GameObjects with the components the
 * app's scripts expect and filling their fields. Build clears Taps and SliderValues and sets
 * Current, then one Build* method creates the objects and wires them. ConsoleHost later looks up
 * Taps by a tapped control's name and SliderValues by a slider's name. Every object comes from
 * Make or one of its variants, where a null parent leaves it at the root. Drawing is shared by the
 * main, Lanyard and SRL scenes; its ropeScript argument chooses between the main scene's camera
 * and arrows and the Global Targets objects built in the other two.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FallClearance.Host
{
    /// <summary>
    /// The host's part of Unity's scene loading: it creates just the objects that the scripts look
    /// up or sit on, by the names written in the scripts, and wires the controls the way the scenes
    /// would (Taps for a tap on a named control, SliderValues for the component a slider drives).
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Scene names as passed to Engine.LoadLevel and matched in Build.
        /// </summary>
        public const string Main = "Main Scene", Home = "Home Scene", Lanyard = "Lanyard Scene", SRL = "SRL Scene";

        /// <summary>
        /// The name of the scene last built, which View prints as the scene line.
        /// </summary>
        public static string Current { get; private set; }
        /// <summary>
        /// Maps a control's name to its wired action, which receives the tap's remaining text. Each
        /// name holds one action, the last one set.
        /// </summary>
        public static readonly Dictionary<string, Action<string>> Taps = new Dictionary<string, Action<string>>();
        /// <summary>
        /// Maps a slider object's name, ending in " Slider", to the value text object that receives
        /// that slider's PointerDown, UpdateValue and PointerUp.
        /// </summary>
        public static readonly Dictionary<string, GameObject> SliderValues = new Dictionary<string, GameObject>();

        /// <summary>
        /// The index is the region number, 0 to 3, passed to RegionSelection and setregion. The
        /// names also become the region toggles' names and label texts.
        /// </summary>
        static readonly string[] Languages = { "English", "English-Metric", "French", "Spanish" };

        /// <summary>Engine.LevelLoader: builds the named scene.</summary>
        public static void Build(string name)
        {
            // Both tables are cleared before building, so taps wired in the previous scene do not
            // reach objects that no longer exist.
            Taps.Clear();
            SliderValues.Clear();
            // Current is set first, so it already names the new scene while its objects are
            // created.
            Current = name;
            switch (name) {
            case Main: BuildMain(); break;
            case Home: BuildHome(); break;
            case Lanyard: BuildLanyard(); break;
            case SRL: BuildSRL(); break;
            // An unknown name throws after the tables are cleared and Current has changed.
            default: throw new ArgumentException("no scene named " + name);
            }
        }

        static GameObject Make(string name, Transform parent, params Type[] components)
        {
            // All components are added at creation, then the object is parented; a null parent
            // leaves it at the root.
            GameObject g = new GameObject(name, components);
            g.transform.parent = parent;
            return g;
        }

        static T Make<T>(string name, Transform parent, params Type[] components) where T : Component
        {
            // T is added after the listed components.
            List<Type> all = new List<Type>(components) { typeof(T) };
            return Make(name, parent, all.ToArray()).GetComponent<T>();
        }

        static Text Label(string name, Transform parent, params Type[] scripts)
        {
            return Make<Text>(name, parent, scripts);
        }

        /// <summary>A toggle with the "Background/Checkmark" and "Label" children that CheckButton needs.</summary>
        static Toggle MakeToggle(string name, Transform parent, ToggleGroup group, Type labelScript, params Type[] scripts)
        {
            // The label script goes on the Label child and the other scripts on the toggle itself.
            // A null group makes a free toggle that flips on each tap.
            Toggle toggle = Make<Toggle>(name, parent, scripts);
            toggle.group = group;
            Make<Image>("Checkmark", Make<Image>("Background", toggle.transform).transform);
            Label("Label", toggle.transform, labelScript == null ? new Type[0] : new[] { labelScript });
            return toggle;
        }

        /// <summary>A group of toggles numbered from 1, each with its label component and the script
        /// that takes its choice (index i).</summary>
        static void Choices<T>(string name, Transform parent, Type[] labels, Action<T, int> choose) where T : Component
        {
            // The group is named "<name> Group" and the toggles "<name> 1", "<name> 2" and so on,
            // all under parent.
            ToggleGroup group = Make<ToggleGroup>(name + " Group", parent);
            for (int i = 0; i < labels.Length; i++) {
                // Names count from 1 but choose gets the 0-based index, so "Lanyard FAD 1" gets
                // lanyardfad 0 and "Lanyard FAD 2" gets 1.
                choose(MakeToggle(name + " " + (i + 1), parent, group, labels[i], typeof(T), typeof(CheckButton)).GetComponent<T>(), i);
            }
        }

        /// <summary>A slider with its "Fill Area/Fill" and "Fill Area/Unfill" images, and the value text
        /// whose PointerDown, UpdateValue and PointerUp the slider drives.</summary>
        static void MakeSlider(string name, Transform parent, Type valueScript)
        {
            // The slider object is "<name> Slider" and its value text is "<name> Value", both
            // children of parent.
            Slider slider = Make<Slider>(name + " Slider", parent);
            Transform fill = Make("Fill Area", slider.transform).transform;
            Make<Image>("Fill", fill);
            Make<Image>("Unfill", fill);
            GameObject value = Make(name + " Value", parent, typeof(Text), valueScript);
            // The value script must have a public field named sliderobj, which is set by
            // reflection to the slider object. For a script without that field GetField returns
            // null and this call throws.
            valueScript.GetField("sliderobj").SetValue(value.GetComponent(valueScript), slider.gameObject);
            // Keyed by the slider's own name, so ConsoleHost.Slide can reach the value text from
            // the name the user types.
            SliderValues[slider.name] = value;
        }

        static void Tap(string control, Action action)
        {
            // Wraps an action that takes no arguments, so the tap's text is dropped.
            Taps[control] = arg => action();
        }

        static void BuildMain()
        {
            // Canvas sits at the root and carries the scripts whose methods many of the taps below
            // call.
            Transform canvas = Make("Canvas", null, typeof(RectTransform), typeof(CanvasScripts), typeof(Resize)).transform;
            CanvasScripts scripts = canvas.GetComponent<CanvasScripts>();
            Label("SCREEN TITLE", canvas, typeof(RetinaTextFontSize));
            // Header starts with a preferred height of 88, and the title bar below starts at 640
            // by 88.
            Make<LayoutElement>("Header", canvas, typeof(RetinaPreferredHeight)).preferredHeight = 88f;
            RectTransform bar = (RectTransform)Make("Title Bar", canvas, typeof(RectTransform), typeof(RetinaRectSize), typeof(RectTransformDebug)).transform;
            bar.sizeDelta = new Vector2(640f, 88f);
            // BACKGROUND and WHITE SCREEN carry no components, and View leaves WHITE SCREEN out of
            // the screen line.
            Make("BACKGROUND", canvas);
            Make("WHITE SCREEN", canvas);
            Make("Startup", canvas, typeof(StartupScreen));

            Transform regionScreen = Make("SELECT REGION SCREEN", canvas).transform;
            Label("Select Region Title", regionScreen, typeof(SettingsSelectRegion));
            RegionSelection regions = Make<RegionSelection>("Region Selection", canvas);
            ToggleGroup regionGroup = Make<ToggleGroup>("Region Group", regionScreen);

            Transform disclaimer = Make("DISCLAIMER SCREEN", canvas).transform;
            Label("Legal Text", disclaimer, typeof(LegalTitle));
            Label("Accept Text", Make("Accept Button", disclaimer, typeof(Button), typeof(Image)).transform, typeof(ButtonAccept));
            Label("Reject Text", Make("Reject Button", disclaimer, typeof(Button), typeof(Image)).transform, typeof(ButtonReject));
            // Taps holds only the name, so a control can be wired before or after its object
            // exists, as the side panel buttons below are.
            Tap("Accept Button", scripts.ClickAccept);
            Tap("Reject Button", scripts.ClickReject);

            Transform calcTypeScreen = Make("SELECT CALCULATION TYPE SCREEN", canvas).transform;
            CalcTypeSelection calcTypes = Make<CalcTypeSelection>("Calc Type Selection", canvas);
            ToggleGroup calcGroup = Make<ToggleGroup>("Calc Type Group", calcTypeScreen);

            Transform calculator = Make("CALCULATOR SCREEN", canvas, typeof(CalcTypeScreen)).transform;
            CalcTypeScreen tabs = calculator.GetComponent<CalcTypeScreen>();
            // Both tabs' texts are named Label, so View keys them as "Lanyard Tab/Label" and "SRL
            // Tab/Label".
            Label("Label", Make("Lanyard Tab", calculator, typeof(Button)).transform, typeof(SettingsLanyard));
            Label("Label", Make("SRL Tab", calculator, typeof(Button)).transform, typeof(SettingsSRL));
            // Tab 0 is the lanyard calculation and tab 1 the SRL one, the same numbering the calc
            // type toggles use below.
            Tap("Lanyard Tab", () => tabs.ChangeCalcType(0));
            Tap("SRL Tab", () => tabs.ChangeCalcType(1));

            Transform lanyard = Make("LANYARD SUBSCREEN", calculator).transform;
            Label("Lanyard Connection Height Label", lanyard, typeof(SettingsLanyardConnectionHeight));
            MakeSlider("Lanyard Connection Height", lanyard, typeof(SettingsLanyardConnectionHeightValue));
            Label("Lanyard Length Label", lanyard, typeof(SettingsLanyardLength));
            MakeSlider("Lanyard Length", lanyard, typeof(SettingsLanyardLengthValue));
            Label("Lanyard FAD Label", lanyard, typeof(SettingsLanyardFAD));
            // Each toggle writes its 0-based choice into its own SetLanyardFAD.
            Choices<SetLanyardFAD>("Lanyard FAD", lanyard, new[] { typeof(SettingsLanyardFAD1), typeof(SettingsLanyardFAD2) }, (t, i) => t.lanyardfad = i);
            // A free toggle with no group, so taps flip it.
            MakeToggle("Lanyard Recommended", lanyard, null, typeof(SettingsRecommended), typeof(GlobalLanyardRecommended));
            FallClearanceBox("Fall Clearance Box", lanyard, typeof(GlobalFallClearanceBox), typeof(GlobalFallClearanceValue));

            Transform srl = Make("SRL SUBSCREEN", calculator).transform;
            Label("SRL Connection Height Label", srl, typeof(SettingsSRLConnectionHeight));
            MakeSlider("SRL Connection Height", srl, typeof(SettingsSRLConnectionHeightValue));
            Label("SRL Work Radius Label", srl, typeof(SettingsWorkRadius));
            MakeSlider("SRL Work Radius", srl, typeof(SettingsWorkRadiusValue));
            Label("SRL Work Type Label", srl, typeof(SettingsWorkType));
            Choices<SetWorkType>("Work Type", srl, new[] { typeof(SettingsWorkType1), typeof(SettingsWorkType2), typeof(SettingsWorkType3) }, (t, i) => t.worktype = i);
            Label("SRL FAD Label", srl, typeof(SettingsFAD));
            Choices<SetSRLFAD>("SRL FAD", srl, new[] { typeof(SettingsFAD1), typeof(SettingsFAD2), typeof(SettingsFAD3) }, (t, i) => t.srlfad = i);
            Label("SRL FAD 4 Label", srl, typeof(SettingsFAD4));
            MakeToggle("SRL Recommended", srl, null, typeof(SettingsRecommended), typeof(GlobalSRLRecommended));
            FallClearanceBox("SRL Fall Clearance Box", srl, typeof(GlobalSRLFallClearanceBox), typeof(GlobalSRLFallClearanceValue));

            // The results and warnings sit directly under the calculator screen.
            ResultTexts(calculator);

            Label("Calculate Text", Make("Calculate Button", calculator, typeof(Button), typeof(Image)).transform, typeof(ButtonCalculate));
            Label("Email Text", Make("Email Button", calculator, typeof(Button), typeof(Image)).transform, typeof(ButtonEmail));

            // Drawing(null) builds the main scene's drawing with the viewport camera and arrows.
            // The worker gets DoFall, whose ClickCalculate the Calculate button calls.
            GameObject man = Drawing(null);
            man.AddComponent<DoFall>();
            Tap("Calculate Button", man.GetComponent<DoFall>().ClickCalculate);

            // Side Panels holds the scene's one Animator, which PanelsPosition and ButtonUI both
            // drive; it starts in the "Main Panel" state.
            Transform sides = Make("Side Panels", canvas, typeof(Animator), typeof(PanelsPosition), typeof(ButtonUI)).transform;
            PanelsPosition panels = sides.GetComponent<PanelsPosition>();
            ButtonUI buttons = sides.GetComponent<ButtonUI>();
            panels.animator = buttons.animator = sides.GetComponent<Animator>();
            panels.animator.state = "Main Panel";
            Transform main = Make("Main Panel", sides, typeof(RectTransform), typeof(PositionPanel)).transform;
            Transform left = Make("Left Panel", sides, typeof(RectTransform), typeof(PositionPanel)).transform;
            Transform right = Make("Right Panel", sides, typeof(RectTransform), typeof(PositionPanel)).transform;
            // The hamburger, gear and back buttons move the panels through PanelsPosition, and the
            // other buttons go through ButtonUI.
            Tap("Hamburger Button", panels.ClickHamburger);
            Tap("Gear Button", panels.ClickGear);
            Tap("Back Button", panels.ClickMain);
            Tap("Menu Button", buttons.ClickHamburger);
            Tap("Info Button", buttons.ClickGear);
            Tap("Region Button", buttons.ClickRegion);
            Tap("Calc Button", buttons.ClickCalc);
            Tap("Contact Button", buttons.ClickContact);
            Tap("Tech Button", buttons.ClickTech);
            Tap("Settings Button", buttons.ClickSettings);
            // The first four buttons go on the main panel and the rest on the right panel.
            foreach (string control in new[] { "Hamburger Button", "Gear Button", "Menu Button", "Info Button" }) Make(control, main, typeof(Button));
            foreach (string control in new[] { "Back Button", "Region Button", "Calc Button", "Contact Button", "Tech Button", "Settings Button" }) Make(control, right, typeof(Button));

            Label("App Title", right, typeof(AppTitle));
            Label("Options Title", right, typeof(SettingsTitle));
            Label("Information Title", left, typeof(SettingsTitle2));
            ToggleGroup settingsRegionGroup = Make<ToggleGroup>("Settings Region Group", right);
            // Slots 0 to 3 hold the region screen's toggles and slots 4 to 7 the settings panel's,
            // both in Languages order.
            GameObject[] regionToggles = new GameObject[8];
            for (int i = 0; i < 4; i++) {
                // A copy of i for the lambdas. Capturing i itself would give every toggle the
                // value 4 once the loop ends.
                int r = i;
                Toggle pick = MakeToggle("Region " + Languages[i], regionScreen, regionGroup, null, typeof(ResetToggleGroup));
                pick.GetComponent<ResetToggleGroup>().togglegroup = regionGroup;
                // On the region screen a value change selects the region and a tap picks it.
                pick.onValueChanged.AddListener(on => regions.SelectRegion(r));
                Tap(pick.name, () => regions.PickRegion(r));
                Toggle change = MakeToggle("Settings Region " + Languages[i], right, settingsRegionGroup, null);
                // A settings toggle both changes the region and passes it on to the canvas
                // scripts.
                Tap(change.name, () => { regions.ChangeRegion(r); scripts.setregion(r); });
                // Both toggles show the language name.
                pick.transform.Find("Label").GetComponent<Text>().text = change.transform.Find("Label").GetComponent<Text>().text = Languages[i];
                regionToggles[i] = pick.gameObject;
                regionToggles[i + 4] = change.gameObject;
            }
            regions.region1 = regionToggles[0]; regions.region2 = regionToggles[1]; regions.region3 = regionToggles[2]; regions.region4 = regionToggles[3];
            regions.settingsregion1 = regionToggles[4]; regions.settingsregion2 = regionToggles[5]; regions.settingsregion3 = regionToggles[6]; regions.settingsregion4 = regionToggles[7];

            ToggleGroup settingsCalcGroup = Make<ToggleGroup>("Settings Calc Type Group", right);
            Type[] calcLabels = { typeof(SettingsLanyard), typeof(SettingsSelfRetractingLifeline) };
            string[] calcNames = { "Lanyard", "SRL" };
            // Slots 0 and 1 hold the calc type screen's toggles and slots 2 and 3 the settings
            // panel's.
            GameObject[] calcToggles = new GameObject[4];
            for (int i = 0; i < 2; i++) {
                // A copy of i for the lambdas, as r is above.
                int c = i;
                Toggle pick = MakeToggle("Calc Type " + calcNames[i], calcTypeScreen, calcGroup, calcLabels[i]);
                pick.onValueChanged.AddListener(on => calcTypes.SelectCalcType(c));
                Tap(pick.name, () => calcTypes.PickCalcType(c));
                Toggle change = MakeToggle("Settings Calc Type " + calcNames[i], right, settingsCalcGroup, calcLabels[i]);
                Tap(change.name, () => calcTypes.ChangeCalcType(c));
                calcToggles[i] = pick.gameObject;
                calcToggles[i + 2] = change.gameObject;
            }
            calcTypes.calctype1 = calcToggles[0]; calcTypes.calctype2 = calcToggles[1];
            calcTypes.settingscalctype1 = calcToggles[2]; calcTypes.settingscalctype2 = calcToggles[3];

            Label("Label", Make("Contact Details", left, typeof(Button)).transform, typeof(SettingsContactDetails));
            Label("Label", Make("Technical Service", left, typeof(Button)).transform, typeof(SettingsTechnicalService));
            Label("Label", Make("Terms", left, typeof(Button)).transform, typeof(SettingsTerms));
            Label("Label", Make("Privacy", left, typeof(Button)).transform, typeof(SettingsPrivacy));
            // These three take the canvas script's openurl directly, so the text typed after the
            // control name reaches it as the address. Privacy takes no text.
            foreach (string link in new[] { "Contact Details", "Technical Service", "Terms" }) Taps[link] = scripts.openurl;
            Tap("Privacy", scripts.openprivacyurl);
            // The left panel's home control carries LanyardGoHome.
            Make("Home Button Control", left, typeof(Button), typeof(LanyardGoHome));
        }

        static void FallClearanceBox(string name, Transform parent, Type box, Type value)
        {
            // The box carries an Outline and its own script, with a label text and a value text
            // under it. Both boxes use the same child names, so View keys those by parent.
            Transform t = Make(name, parent, typeof(Outline), box).transform;
            Label("Fall Clearance Box Label", t, typeof(ResultsFallClearanceLabel));
            Label("Fall Clearance Box Value", t, value);
        }

        /// <summary>The result lines and the warning box and texts that StartupScreen registers in Global.</summary>
        static void ResultTexts(Transform parent)
        {
            // RESULTS holds two label and value pairs and a note. ResultsHeight gets the two
            // labels and the note as its three lines.
            Transform results = Make("RESULTS", parent, typeof(RectTransform), typeof(ResultsHeight)).transform;
            Label("Results Title", results, typeof(ResultsPleaseNote));
            ResultsHeight resultsHeight = results.GetComponent<ResultsHeight>();
            resultsHeight.line1 = Make("Results1 Label", results, typeof(RectTransform), typeof(Text));
            Make("Results1 Value", results, typeof(Text));
            resultsHeight.line2 = Make("Results2 Label", results, typeof(RectTransform), typeof(Text));
            Make("Results2 Value", results, typeof(Text));
            // The note has a RectTransform but no Text.
            resultsHeight.line3 = Make("Results Note", results, typeof(RectTransform));
            // Each result line starts at 300 by 24.
            foreach (GameObject line in new[] { resultsHeight.line1, resultsHeight.line2, resultsHeight.line3 }) ((RectTransform)line.transform).sizeDelta = new Vector2(300f, 24f);
            // WARNINGS holds a title, a text and two icons, and WarningHeight gets the title and
            // the text as its lines.
            Transform box = Make("WARNINGS", parent, typeof(RectTransform), typeof(Outline), typeof(WarningHeight)).transform;
            WarningHeight height = box.GetComponent<WarningHeight>();
            height.line1 = Make("WARNING TITLE", box, typeof(RectTransform), typeof(Text));
            ((RectTransform)height.line1.transform).sizeDelta = new Vector2(300f, 20f);
            height.line2 = Make("WARNING TEXT", box, typeof(Text));
            Make("Circle Icon", box, typeof(Image));
            Make("Warning Icon", box, typeof(Image));
        }

        /// <summary>The worker, beams, rope, camera and arrows, plus the "/Standing/Man",
        /// "/Kneeling/Man" and "/Belly/Man" poses that LanyardResetPosition copies.</summary>
        static GameObject Drawing(Type ropeScript)
        {
            // The drawing's root; the pose roots and Global Targets are built beside it at the
            // root.
            Transform drawing = Make("Drawing", null).transform;
            GameObject camera = Make("Lanyard Camera", drawing, typeof(Camera));
            // A null ropeScript marks the main scene, and only there does the camera get
            // CameraViewport and the arrows get built.
            if (ropeScript == null) camera.AddComponent<CameraViewport>();
            GameObject man = Make("Man", drawing, typeof(Rigidbody), typeof(GlobalMan), typeof(LanyardResetPosition));
            // The worker starts kinematic, which View prints as held.
            man.rigidbody.isKinematic = true;
            Make("Head", man.transform, typeof(Rigidbody), typeof(LanyardResetPosition));
            Make("D_Ring", man.transform, typeof(Rigidbody), typeof(LanyardResetPosition));
            Make("I-Beam Top", drawing, typeof(GlobalIBeamTop));
            Make("I-Beam Bottom", drawing, typeof(GlobalIBeamBottom));
            // Every rope carries GlobalRope, RopeScript and UltimateRope, and a non-null
            // ropeScript is added as well.
            List<Type> rope = new List<Type> { typeof(GlobalRope), typeof(RopeScript), typeof(UltimateRope) };
            if (ropeScript != null) rope.Add(ropeScript);
            Make("Rope", drawing, rope.ToArray());
            if (ropeScript == null) {
                foreach (string arrow in new[] { "Lanyard-Arrow-1-Connection-Height", "Arrow-Fall-Clearance", "SRL-Arrow-1-Connection-Height", "SRL-Arrow-2-Work-Radius", "SRL Area", "Grid Lines", "Grid Lines Metric" }) {
                    Transform t = Make(arrow, drawing, typeof(AutoArrow)).transform;
                    // Each arrow has Top, Middle and Bottom renderers, which View checks to print
                    // it as shown or hidden.
                    foreach (string part in new[] { "Top", "Middle", "Bottom" }) Make(part, t, typeof(Renderer));
                }
            }
            string[] poses = { "Standing", "Kneeling", "Belly" };
            // One row per pose: head height, D-ring height, head x. The D-ring sits at half the
            // head's x, so Belly has its head at (0.8, 0.3) and its D-ring at (0.4, 0.4).
            float[,] parts = { { 1.7f, 1.4f, 0f }, { 1.1f, 0.9f, 0f }, { 0.3f, 0.4f, 0.8f } };
            for (int i = 0; i < 3; i++) {
                // Each pose is a root object named after it, holding a Man with Head and D_Ring
                // children.
                Transform pose = Make("Man", Make(poses[i], null).transform, typeof(Rigidbody)).transform;
                Make("Head", pose, typeof(Rigidbody)).transform.localPosition = new Vector3(parts[i, 2], parts[i, 0], 0f);
                Make("D_Ring", pose, typeof(Rigidbody)).transform.localPosition = new Vector3(parts[i, 2] / 2f, parts[i, 1], 0f);
            }
            Transform targets = Make("Global Targets", null).transform;
            // Outside the main scene, the boxes, recommended toggles, home control and result
            // texts that BuildMain makes under the calculator are built here under Global Targets.
            if (ropeScript != null) {
                FallClearanceBox("Fall Clearance Box", targets, typeof(GlobalFallClearanceBox), typeof(GlobalFallClearanceValue));
                FallClearanceBox("SRL Fall Clearance Box", targets, typeof(GlobalSRLFallClearanceBox), typeof(GlobalSRLFallClearanceValue));
                MakeToggle("Lanyard Recommended", targets, null, null, typeof(GlobalLanyardRecommended));
                MakeToggle("SRL Recommended", targets, null, null, typeof(GlobalSRLRecommended));
                Make("Home Button Control", targets, typeof(LanyardGoHome));
                ResultTexts(targets);
                // Its Awake registers the result and warning texts; disabled, it opens no screen.
                Make<StartupScreen>("Startup", targets).enabled = false;
            }
            // The worker is returned so each scene can add its own scripts to it.
            return man;
        }

        static void BuildHome()
        {
            Transform legal = Make("Legal Window Parent", null).transform;
            Label("Legal Text", legal, typeof(LegalTitle));
            // The legal window holds the legal text and three controls with Home; the other three
            // Home controls sit at the root.
            foreach (string control in new[] { "Legal Click Catcher", "Yes Button Control", "No Button Control" }) Make(control, legal, typeof(Home));
            foreach (string control in new[] { "Quit Button Control", "SRL Button Control", "Lanyard Button Control" }) Make(control, null, typeof(Home));
        }

        /// <summary>A popup: the object that opens it and the parent whose children it shows, closed.</summary>
        static void Popup(Type script, string opener, string parent, params string[] children)
        {
            Make(opener, null, script);
            Transform window = Make(parent, null).transform;
            // Each child gets the popup's script and starts inactive, so the window is closed at
            // first.
            foreach (string child in children) Make(child, window, script).SetActive(false);
        }

        static void BuildLanyard()
        {
            GameObject man = Drawing(typeof(RopeScript));
            // Only in the lanyard scene does the head get SetDrag.
            man.transform.Find("Head").gameObject.AddComponent<SetDrag>();
            Make("Rope Start", null, typeof(LockXY));
            Make("Rod", null, typeof(LineRenderer), typeof(RodScript));
            // The FAD popup: "3. FAD" opens it, and its catcher and two radios sit inactive under
            // FAD Window Parent.
            Popup(typeof(LanyardFAD), "3. FAD", "FAD Window Parent", "FAD Click Catcher", "Radio1", "Radio2");
            Make("1. Connection Height", null, typeof(LanyardDrag));
            Make("2. Lanyard Length", null, typeof(LanyardDrag));
            // The fall control carries both LanyardUncoil and LanyardDoFall.
            Make("Fall Button Control", null, typeof(LanyardUncoil), typeof(LanyardDoFall));
        }

        static void BuildSRL()
        {
            GameObject man = Drawing(typeof(SRLRope));
            man.AddComponent<SRLResetPosition>();
            // The bars are plain root objects with no components. View prints those whose names
            // contain " Bar", and "5. Fall Clearance", by position and height.
            foreach (string bar in new[] { "1. SRL Height Bar", "2. Swing Fall Bar", "3. FAD Bar", "4. Safety Bar", "5. Fall Clearance" }) Make(bar, null);
            Transform clearance = Make("7. Fall Clearance", null).transform;
            Make("Label", clearance);
            Make("Value", clearance);
            Transform warning = Make("8. Warning", null).transform;
            Make("Label", warning);
            Make("Icon", warning);
            // Both popups use SRLFAD. The FAD popup has radios 1 to 3 and the work type popup
            // radios 4 to 6, so each radio's name is unique across the two.
            Popup(typeof(SRLFAD), "3. FAD", "FAD Window Parent", "FAD Click Catcher", "Radio1", "Radio2", "Radio3");
            Popup(typeof(SRLFAD), "4. Work Type", "WT Window Parent", "WT Click Catcher", "Radio4", "Radio5", "Radio6");
            Make("1. Work Radius", null, typeof(SRLDrag));
            Make("2. Connection Height", null, typeof(SRLDrag));
            Make("Fall Button Control", null, typeof(SRLUncoil));
            // The last object built is Splash, which carries DieTimer.
            Make("Splash", null, typeof(DieTimer));
        }
    }
}
