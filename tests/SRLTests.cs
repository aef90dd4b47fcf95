/*
 * Drives the SRL calculator through the console host, reading back texts and Global fields as the
 * lanyard tests do. The SRL helper fills every step without calculating. The tests then move one
 * slider or toggle at a time and recalculate to reach each warning. The last test covers the older
 * scene, where radios set the arrest distance and work type indexes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace FallClearance.Tests
{
    public class SRLTests
    {
        /// <summary>Steps 1 to 4 of the SRL calculator: 15 ft connection, 3 ft radius, standing, 24 in.</summary>
        static App SRL()
        {
            App app = new App();
            app.OpenCalculator("SRL");
            // Work type must come before the arrest distance, because each value unlocks the next
            // control, as SRLSteps_RadiusUnlocksWorkTypeThenArrestDistance shows.
            app.Do("slide SRL Connection Height 0.1", "slide SRL Work Radius 0.1", "tap Work Type 1", "tap SRL FAD 1");
            return app;
        }

        [Fact]
        public void SRLStepsGiveSwingFallAndClearance()
        {
            using (App app = SRL()) {
                app.Do("tap Calculate Button");
                Assert.Equal("15 ft", App.Text("SRL Connection Height Value"));
                Assert.Equal("3 ft", App.Text("SRL Work Radius Value"));
                // Line sqrt(3² + 10²) = 10.44: swing fall 0.44, + 24 in + 3 ft below the boot.
                Assert.Equal("0.4 ft", App.Text("Results1 Value"));
                Assert.Equal("5.4 ft", App.Text("Fall Clearance Box Value"));
                Assert.True(app.G.recommended);
                Assert.StartsWith("This configuration is Generally Recommended.", App.Text("WARNING TEXT"));
                Assert.Equal(-2.5f, app.G.man.transform.localPosition.x);
            }
        }

        [Fact]
        public void CalculateSRL_WarnsOfLineAngleRadiusAndLowConnectionByWorkType()
        {
            using (App app = SRL()) {
                // A swing fall of 1.7 fits a 6 ft radius: sqrt(6² + 10²) = 11.66. The clearance of
                // 6.7 is that swing fall plus the same 2 ft arrest and 3 ft as in the first case.
                app.Do("slide SRL Work Radius 0.2", "tap Calculate Button");
                Assert.False(app.G.recommended);
                Assert.StartsWith("WARNING: This Configuration has a line angle GREATER THAN 30°", App.Text("WARNING TEXT"));
                Assert.Equal("1.7 ft", App.Text("Results1 Value"));
                Assert.Equal("6.7 ft", App.Text("Fall Clearance Box Value"));

                app.Do("slide SRL Work Radius 0.5", "tap Calculate Button");
                // Warnings are joined by a blank line; at radius 0.5 there are two, and the radius
                // warning comes second.
                string[] warnings = App.Text("WARNING TEXT").Split("\n\n");
                Assert.Equal(2, warnings.Length);
                Assert.StartsWith("WARNING: This configuration has a Work Radius GREATER THAN 12-FEET", warnings[1]);

                app.Do("slide SRL Work Radius 0", "slide SRL Connection Height 0", "tap Calculate Button");
                // With both sliders at 0, the low-connection warning shows for work type 1, while
                // work type 3 makes the same case recommended, so this check depends on the work
                // type.
                Assert.StartsWith("WARNING: This calculator can only make fall clearance recommendations", App.Text("WARNING TEXT"));
                app.Do("tap Work Type 3", "tap Calculate Button");
                Assert.True(app.G.recommended);
            }
        }

        [Fact]
        public void SRLSteps_RadiusUnlocksWorkTypeThenArrestDistance()
        {
            using (App app = new App()) {
                app.OpenCalculator("SRL");
                Assert.False(App.Get<Slider>("SRL Work Radius Slider").interactable);
                app.Do("slide SRL Connection Height 0.1");
                Assert.True(App.Get<Slider>("SRL Work Radius Slider").interactable);
                app.Do("slide SRL Work Radius 0.1");
                // srlstep is 3 once height and radius are set, yet the arrest distance toggles
                // stay locked until a work type is tapped.
                Assert.Equal(3, app.G.srlstep);
                Assert.False(App.Get<Toggle>("SRL FAD 1").interactable);
                app.Do("tap Work Type 2");
                Assert.Equal(FontStyle.Bold, App.Get<Text>("SRL Work Type Label").fontStyle);
                Assert.True(App.Get<Toggle>("SRL FAD 1").interactable);
                Assert.False(App.Get<Button>("Calculate Button").interactable);
                app.Do("tap SRL FAD 2");
                // Calculate unlocks only after an arrest distance is picked as well.
                Assert.True(App.Get<Button>("Calculate Button").interactable);
            }
        }

        [Fact]
        public void OlderSRLScene_RadiosSetArrestDistanceAndWorkTypeIndexes()
        {
            using (App app = new App()) {
                app.Do("tap Home Button Control", "tap SRL Button Control", "speed Man 5", "tap 3. FAD", "tap Radio2");
                Assert.Equal(1, app.G.srlfad);
                // The redraw resets the worker, still from a fall's speed, to its speed at the start.
                Assert.Equal(0f, app.G.man.rigidbody.velocity.magnitude);
                // The bar's y scale follows the chosen arrest distance index; for index 1 it is
                // 39/12.
                Assert.Equal(39f / 12f, GameObject.Find("3. FAD Bar").transform.localScale.y);
                app.Do("tap 4. Work Type", "tap Radio6");
                // Radio6 stores work type index 2, and the work type radios hide once one is
                // picked.
                Assert.Equal(2, app.G.worktype);
                Assert.False(App.Shown("Radio4"));
                Assert.False(App.Logged("Exception"));
                Assert.True(App.Shown("Splash"));
                // The splash is still up after all these steps and is gone only after 500 frames
                // run.
                app.Do("run 500");
                Assert.False(App.Shown("Splash"));
            }
        }
    }
}
