/*
 * xUnit tests that drive the app's startup, legal-acceptance and calculator-selection flow through
 * an App harness. Each test builds its own App in a using block, optionally seeded with
 * PlayerPrefs, and scripts taps and slides by control name with Do. The tests then check state on
 * app.G, visible objects, label text, the analytics log and PlayerPrefs. Restart is used to check
 * which choices carry over to the next launch.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace FallClearance.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Returns a setup action that backdates the saved acceptance time by the given minutes and
        /// stores lanyard step 3 and connection height 0.5. For example, AcceptedAgo(5) at 12:00:00
        /// writes "…11:55:00". The timestamp format is one that DateTime.Parse reads back later in
        /// the tests.
        /// </summary>
        static Action AcceptedAgo(int minutes)
        {
            return () => {
                PlayerPrefs.SetString("previouslegal", DateTime.Now.AddMinutes(-minutes).ToString("yyyy-MM-dd HH:mm:ss"));
                PlayerPrefs.SetInt("lanyardstep", 3);
                PlayerPrefs.SetFloat("lanyardheight", 0.5f);
            };
        }

        [Fact]
        public void FirstStartOpensSelectLanguage()
        {
            using (App app = new App()) {
                Assert.Equal(1, app.G.screen);
                Assert.True(App.Shown("SELECT REGION SCREEN"));
                Assert.False(App.Shown("SELECT CALCULATION TYPE SCREEN"));
                Assert.Equal("Select Language", App.Text("SCREEN TITLE"));
                Assert.True(App.Logged("Analytics SCREENVIEW cd=Select Language"));
            }
        }

        /// <summary>
        /// Five minutes after acceptance, RecentLegal() returns false and the saved lanyard step
        /// and slider height are restored. Forty-five minutes after, it returns true, the app opens
        /// on language selection and the lanyard step is back to 1.
        /// </summary>
        [Fact]
        public void RecentLegal_AStartWithin30MinutesOfAcceptingRestoresTheCalculator()
        {
            using (App app = new App(AcceptedAgo(5))) {
                Assert.False(app.G.RecentLegal());
                Assert.Equal("Calculation Type", App.Text("SCREEN TITLE"));
                Assert.Equal(3, app.G.lanyardstep);
                app.Do("tap Calc Type Lanyard");
                Assert.Equal(0.5f, App.Get<Slider>("Lanyard Connection Height Slider").value);
            }
            using (App app = new App(AcceptedAgo(45))) {
                Assert.True(app.G.RecentLegal());
                Assert.Equal("Select Language", App.Text("SCREEN TITLE"));
                Assert.Equal(1, app.G.lanyardstep);
            }
        }

        [Fact]
        public void TheLanguageTranslatesLabelsAndUnitsAndIsRemembered()
        {
            using (App app = new App()) {
                // OpenCalculator with a language picks that region before the calculator, so
                // labels and the analytics event come out in French.
                app.OpenCalculator("Lanyard", "French");
                Assert.True(App.Logged("ec=language ea=select el=French"));
                Assert.Equal("Longueur de longe:", App.Text("Lanyard Length Label"));
                app.Do("slide Lanyard Connection Height 0.5");
                // A slider at 0.5 shows a metre value with a comma as the decimal separator,
                // matching the French region.
                Assert.Equal("3,4 m", App.Text("Lanyard Connection Height Value"));

                // After a restart, the region (2 for French) and its translated titles and toggles
                // are expected to persist.
                app.Restart();
                Assert.Equal(2, app.G.region);
                Assert.Equal("Type de calcul", App.Text("SCREEN TITLE"));
                Assert.True(App.Get<Toggle>("Settings Region French").isOn);

                app.Do("tap Settings Region English");
                // Picking English sets metric to 0, so switching region also changes the unit
                // system.
                Assert.Equal(0, app.G.metric);
                Assert.Equal("Calculation Type", App.Text("SCREEN TITLE"));
                Assert.False(App.Get<Toggle>("Settings Region French").isOn);
            }
        }

        [Fact]
        public void AcceptingRecordsTheTimeAndOpensCalculationType()
        {
            using (App app = new App()) {
                app.Do("tap Region Spanish");
                Assert.Equal("Acepto", App.Text("Accept Text"));
                app.Do("tap Accept Button");
                Assert.True((DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("previouslegal"))).TotalMinutes < 1);
                // Accepting resets the stored lanyard step to 0 and sets the SRL step to 1, while
                // also stamping the current time.
                Assert.Equal(0, PlayerPrefs.GetInt("lanyardstep"));
                Assert.Equal(1, app.G.srlcurrentstep);
                Assert.Equal(3, app.G.screen);
                Assert.True(App.Logged("cd=Calculation Type"));
            }
        }

        [Fact]
        public void Disclaimer_RejectQuitsAndTheOlderHomeWindowRemembersYesAndQuits()
        {
            using (App app = new App()) {
                app.Do("tap Region English", "tap Reject Button");
                Assert.True(Engine.QuitRequested);

                // After a restart, the home-button window asks for the legal text only once. Once
                // Yes is tapped, legalaccepted stays true and later visits to home skip the legal
                // text.
                app.Restart();
                app.Do("tap Home Button Control");
                Assert.True(App.Shown("Legal Text"));
                app.Do("tap Yes Button Control", "tap Lanyard Button Control");
                Assert.True(App.Shown("3. FAD"));
                app.Do("tap Home Button Control");
                Assert.True(app.G.legalaccepted);
                Assert.False(App.Shown("Legal Text"));
                app.Do("tap SRL Button Control");
                Assert.True(App.Shown("4. Work Type"));
                app.Do("tap Home Button Control", "tap Quit Button Control");
                Assert.True(Engine.QuitRequested);
            }
        }

        [Fact]
        public void ChoosingTheCalculatorOpensAndSwitchesItsScreen()
        {
            using (App app = new App()) {
                app.OpenCalculator("SRL");
                Assert.Equal(4, app.G.screen);
                Assert.False(App.Shown("BACKGROUND"));
                Assert.True(App.Shown("SRL SUBSCREEN"));
                Assert.False(App.Shown("LANYARD SUBSCREEN"));
                // Choosing SRL stores calctype 1, moves to screen 4 and hides the background. The
                // Lanyard tab and the settings toggle then switch subscreens, and the toggles stay
                // mutually exclusive.
                Assert.Equal(1, PlayerPrefs.GetInt("calctype"));

                app.Do("tap Lanyard Tab");
                Assert.True(App.Shown("LANYARD SUBSCREEN"));
                Assert.True(App.Logged("Analytics SCREENVIEW cd=Lanyard"));
                app.Do("tap Settings Calc Type SRL");
                Assert.True(App.Shown("SRL SUBSCREEN"));
                Assert.False(App.Get<Toggle>("Settings Calc Type Lanyard").isOn);
            }
        }
    }
}
