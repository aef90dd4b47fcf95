/*
 * Drives the lanyard calculator through the console host, then reads back the texts, colours,
 * interactable flags and Global fields it sets. The Lanyard helper fills the steps but does not
 * calculate, so each test decides when to tap Calculate; FallTests reuses the helper. The last
 * test uses the older scene opened from the Home button, where radios pick the elongation index
 * and a Fall button starts the fall.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace FallClearance.Tests
{
    public class LanyardTests
    {
        /// <summary>Steps 1 to 3 of the lanyard calculator: 11 ft connection, 6 ft lanyard, 48 in elongation.</summary>
        internal static App Lanyard()
        {
            App app = new App();
            app.OpenCalculator("Lanyard");
            // The order matters, because each slide or tap unlocks the next control, as
            // LanyardSteps_UnlockOneAfterAnother shows.
            app.Do("slide Lanyard Connection Height 0.5", "slide Lanyard Length 0.3333", "tap Lanyard FAD 2");
            return app;
        }

        [Fact]
        public void LanyardStepsGiveTheRequiredClearance()
        {
            using (App app = Lanyard()) {
                app.Do("tap Calculate Button");
                Assert.Equal("11 ft", App.Text("Lanyard Connection Height Value"));
                Assert.Equal("6 ft", App.Text("Lanyard Length Value"));
                Assert.Equal(FontStyle.Bold, App.Get<Text>("Lanyard FAD Label").fontStyle);
                // 6 ft lanyard + 48 in elongation + 5 ft D-ring + 3 ft; at length + 5 the lanyard still reaches.
                Assert.Equal("18 ft", App.Text("Fall Clearance Box Value"));
                Assert.True(app.G.recommended);
                Assert.StartsWith("This configuration is Generally Recommended", App.Text("WARNING TEXT"));
                Assert.Equal(10f, app.G.man.transform.localPosition.y);
                Assert.Equal(7f, app.G.ibeambottom.transform.localPosition.y);
            }
        }

        [Fact]
        public void CalculateLanyard_FlagsTooShortAndFreeFallAndHidesTheBoxWhenRecommendedOnly()
        {
            using (App app = Lanyard()) {
                // Slider 0.6 gives a 12 ft connection height; 6 + 5 = 11 ft no longer reaches it,
                // so the case is not recommended and the warning names both heights.
                app.Do("slide Lanyard Connection Height 0.6", "tap Calculate Button");
                Assert.False(app.G.recommended);
                Assert.Equal("PLEASE NOTE", App.Text("WARNING TITLE"));
                Assert.Equal("A 6-foot Lanyard is too short for a 12-foot Connection Height.", App.Text("WARNING TEXT"));
                // The clearance value of a case that is not recommended is shown in millerred.
                Assert.Equal(app.G.millerred, App.Get<Text>("Fall Clearance Box Value").color);

                // Lowest connection with the longest lanyard: by the same sum as above, 24 ft is a
                // 12 ft lanyard plus 4 + 5 + 3, which gives a free fall of more than 6 ft.
                app.Do("slide Lanyard Connection Height 0", "slide Lanyard Length 1", "tap Calculate Button");
                Assert.Equal("WARNING", App.Text("WARNING TITLE"));
                Assert.StartsWith("Free fall distance is greater than 6-feet.", App.Text("WARNING TEXT"));
                Assert.Equal("24 ft", App.Text("Fall Clearance Box Value"));
                // The first tap resets because a calculation is showing, the region then changes
                // in Settings, and the last tap recalculates with the French text.
                app.Do("tap Calculate Button", "tap Settings Region French", "tap Calculate Button");
                Assert.EndsWith("Si possible, diminuez la longueur de la longe ou augmentez la hauteur de raccordement.", App.Text("WARNING TEXT"));

                app.Do("tap Lanyard Recommended");
                // After Lanyard Recommended is tapped, this case, which is not recommended, no
                // longer shows the clearance box.
                Assert.False(App.Shown("Fall Clearance Box"));
            }
        }

        [Fact]
        public void LanyardSteps_UnlockOneAfterAnother()
        {
            using (App app = new App()) {
                app.OpenCalculator("Lanyard");
                // Right after the calculator opens, only the connection height can be used;
                // length, elongation and Calculate stay locked.
                Assert.False(App.Get<Slider>("Lanyard Length Slider").interactable);
                Assert.False(App.Get<Toggle>("Lanyard FAD 1").interactable);
                Assert.False(App.Get<Button>("Calculate Button").interactable);
                app.Do("slide Lanyard Connection Height 0.5");
                Assert.True(App.Get<Slider>("Lanyard Length Slider").interactable);
                Assert.False(App.Get<Toggle>("Lanyard FAD 1").interactable);
                app.Do("slide Lanyard Length 0.5");
                Assert.True(App.Get<Toggle>("Lanyard FAD 1").interactable);
                Assert.False(App.Get<Button>("Calculate Button").interactable);
                app.Do("tap Lanyard FAD 1");
                Assert.True(App.Get<Button>("Calculate Button").interactable);
                // Before any calculation the button reads Calculate rather than Reset.
                Assert.Equal("Calculate", App.Text("Calculate Text"));
            }
        }

        [Fact]
        public void OlderLanyardScene_RadiosSetTheElongationIndexAndTheRopeUncoilsByIt()
        {
            using (App app = new App()) {
                app.Do("tap Home Button Control", "tap Lanyard Button Control", "tap 3. FAD");
                Assert.True(App.Shown("Radio1"));
                app.Do("tap Radio2");
                // The radios store a zero-based index, so Radio2 gives 1, and they hide once one
                // is picked.
                Assert.Equal(1, app.G.lanyardfad);
                Assert.False(App.Shown("Radio1"));
                Assert.False(App.Logged("Exception"));

                float before = app.G.ur.m_fCurrentExtension;
                app.Do("tap Fall Button Control", "speed Man 4", "speed Man 1");
                // This uses the same stretch rule as the newer scene: the blend at the current
                // lanyard length, times 4 ft.
                float stretch = Mathf.Lerp(app.G.minstretch, app.G.maxstretch, (float)app.G.lanyardlength) * 48f / 12f;
                Assert.Equal(before + stretch, app.G.ur.m_fCurrentExtension, 4);
                Rigidbody head = app.G.man.transform.Find("Head").rigidbody;
                Assert.False(head.isKinematic);
                Assert.Equal(2f, head.angularDrag);
                Vector3 dring = GameObject.Find("D_Ring").transform.position;
                // The rod ends at the D-ring's x and y but at a fixed z of −10.
                Assert.Equal(new Vector3(dring.x, dring.y, -10f), App.Get<LineRenderer>("Rod").positions[1]);
                GameObject.Find("Rope Start").transform.localPosition = new Vector3(3f, 3f, 3f);
                app.Do("run 1");
                // One frame later x and y are back at 0 while z stays at 3, so each frame pins
                // only the rope start's x and y.
                Assert.Equal(new Vector3(0f, 0f, 3f), GameObject.Find("Rope Start").transform.localPosition);
            }
        }
    }
}
