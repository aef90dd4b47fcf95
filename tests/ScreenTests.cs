/*
 * Checks behaviour at the level of the whole screen through the console host: the email button
 * state, the side panels and links, layout scaling with screen size, and toggle sprites. All but
 * the last test drive the app by commands and read the scene back. The last test calls Global's
 * unit and number formatting methods directly, changing region between the calls.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace FallClearance.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void EmailIsGreyedUntilAFallIsCalculated()
        {
            using (App app = new App()) {
                app.OpenCalculator("Lanyard", "French");
                app.Do("slide Lanyard Connection Height 0.5", "slide Lanyard Length 0.5", "tap Lanyard FAD 1");
                // While the button is locked, dashes replace its label; after a calculation the
                // French word appears.
                Assert.Equal("–––––", App.Text("Email Text"));
                Assert.False(App.Get<Button>("Email Button").interactable);
                app.Do("tap Calculate Button");
                Assert.Equal("Courriel", App.Text("Email Text"));
                Assert.True(App.Get<Button>("Email Button").interactable);
            }
        }

        [Fact]
        public void PanelButtonsDriveTheAnimatorAndLinksOpen()
        {
            using (App app = new App()) {
                app.OpenCalculator("Lanyard", "French");
                app.Do("slide Lanyard Connection Height 0.5", "slide Lanyard Length 0.5", "tap Lanyard FAD 1", "tap Calculate Button");
                Animator animator = App.Get<Animator>("Side Panels");
                app.Do("tap Hamburger Button");
                Assert.False(app.G.falling);
                Assert.Contains("Right", animator.triggers);
                Assert.True(App.Logged("cd=Options"));
                app.Do("tap Gear Button", "tap Menu Button");
                // Triggers build up in order: the hamburger tap gives Right, then the gear and
                // menu taps each give Left.
                Assert.Equal(new[] { "Right", "Left", "Left" }, animator.triggers);
                Assert.True(App.Logged("cd=Information"));

                app.Do("anim 1 Show Right Panel", "tap Info Button");
                Assert.False(animator.bools["Right Panel"]);
                // After Info the Right Panel bool is false, and the main panel sits one screen
                // width, 640, to the right.
                Assert.Equal(640f, GameObject.Find("Main Panel").transform.localPosition.x);
                Assert.Equal(0f, GameObject.Find("Left Panel").transform.localPosition.x);

                app.Do("tap Privacy", "tap Terms http://terms.test/fr");
                // The privacy link is picked by region, here the French one, while the terms link
                // opens whatever address the tap passes.
                Assert.Contains("open http://honeywell.example/privacy/pages/frca.aspx", app.Output.ToString());
                Assert.Contains("open http://terms.test/fr", app.Output.ToString());
            }
        }

        [Fact]
        public void TheScaleFollowsTheScreenAndPanelsFitTheirText()
        {
            using (App app = new App()) {
                app.OpenCalculator("SRL");
                app.Do("screen 1280 960");
                Assert.Equal(2f, app.G.retina);
                Assert.Contains("font SCREEN TITLE: 28", app.Output.ToString());
                Assert.Equal(176f, App.Get<LayoutElement>("Header").minHeight);
                // The camera height is 492 times the scale, as a fraction of the 960 screen
                // height: 984 / 960.
                Assert.Equal(492f * 2f / 960f, App.Get<Camera>("Lanyard Camera").rect.height, 4);
                // The logged title bar rect is centred on its anchor: x −640 and y −88 are half of
                // 1280 and half of 176.
                Assert.True(App.Logged("Title Bar anchoredPosition = (0.0, 0.0), rect = (x:-640.00, y:-88.00, width:1280.00, height:176.00)"));
                Assert.True(App.Get<Renderer>("Grid Lines/Top").enabled);
                Assert.False(App.Get<Renderer>("Grid Lines Metric/Top").enabled);
                // Panels fit their text: WARNINGS is 36 + 20 plus the warning text's height, and
                // RESULTS is 36 plus 3 × 24.
                Assert.Equal(36f + 20f + App.Get<Text>("WARNING TEXT").preferredHeight, App.Get<RectTransform>("WARNINGS").sizeDelta.y);
                Assert.Equal(36f + 3 * 24f, App.Get<RectTransform>("RESULTS").sizeDelta.y);

                app.Do("screen 768 1536");
                Assert.Equal(1.5f, app.G.retina);

                app.Do("slide SRL Connection Height 0.1", "slide SRL Work Radius 0.1", "tap Work Type 1", "tap SRL FAD 2", "tap SRL FAD 1");
                // Tapping FAD 2 and then FAD 1 leaves FAD 1 on, so it gets the filled circle and
                // FAD 2 the hollow one.
                Assert.Equal("circle-40", App.Get<Image>("SRL FAD 1/Background").sprite.name);
                Assert.Equal("circle-hollow-40", App.Get<Image>("SRL FAD 2/Background").sprite.name);
                Assert.Equal(app.G.millerdarkgrey, App.Get<Text>("SRL FAD 1/Label").color);
            }
        }

        [Fact]
        public void Units_FeetMetresAndTheDecimalCommaOfFrenchAndSpanish()
        {
            using (App app = new App()) {
                Global g = app.G;
                // With region 0 the value stays in feet: halfway from 6 to 16 is 11.
                Assert.Equal(11.0, g.LowHighInt(6, 16, 0.5));
                Assert.Equal("11 ft", g.SliderLabelValue(11));
                Assert.Equal("1.7 ft", g.SliderLabelValue1(1.66));
                Assert.Equal("6-foot", g.WarningValue(6));

                g.region = 1;
                double metres = g.LowHighInt(6, 16, 0.5);
                // In region 1 the value is still in feet but lands on a round metric figure, 3.4
                // m, which is 3.4 / 0.3048 ft.
                Assert.Equal(3.4 / 0.3048, metres, 6);
                Assert.Equal("3.4 m", g.SliderLabelValue(metres));
                // 1.66 ft is 0.506 m and 6 ft is 1.83 m, shown to one decimal as 0.5 and 1.8.
                Assert.Equal("0.5 m", g.SliderLabelValue1(1.66));
                Assert.Equal("1.8 m", g.WarningValue(6));

                g.region = 3;
                // Region 3 prints the same metric figures with a decimal comma.
                Assert.Equal("3,4 m", g.SliderLabelValue(metres));
                Assert.Equal("0,5 m", g.SliderLabelValue1(1.66));
                Assert.Equal("1,8 m", g.WarningValue(6));
            }
        }
    }
}
