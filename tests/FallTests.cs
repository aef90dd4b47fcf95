/*
 * Checks the animated fall and the older scenes' drag controls through the console host. One test
 * calculates the lanyard case, raises and then lowers the worker's speed to see the rope stretch,
 * and taps the same button again to bring everything back to rest. The other test drags scene
 * controls, then checks the stored fractions and where the rope, beam and worker are redrawn.
 */
using UnityEngine;
using Xunit;

namespace FallClearance.Tests
{
    public class FallTests
    {
        [Fact]
        public void CalculateStartsTheFallStretchesTheRopeOnceAndResets()
        {
            using (App app = LanyardTests.Lanyard()) {
                app.Do("tap Calculate Button");
                Assert.Equal("Reset", App.Text("Calculate Text"));
                Assert.Equal("Height to Back D-Ring:", App.Text("Results1 Label"));
                Assert.Equal("5 ft", App.Text("Results1 Value"));
                Assert.Equal("3 ft", App.Text("Results2 Value"));
                Assert.Equal("18 ft", App.Text("Fall Clearance Box Value"));
                Assert.False(app.G.man.rigidbody.isKinematic);
                // After Calculate, each child of the rope has a drag of 1.
                foreach (Transform segment in app.G.rope.transform) Assert.Equal(1f, segment.rigidbody.drag);
                Assert.True(App.Logged("ec=calculate ea=Lanyard el=Recommended; Connection Height: 11 ft; Lanyard Length: 6 ft; "));
                Assert.True(App.Logged("Required Fall Clearance: 18 ft; Height to Back D-Ring: 5 ft"));

                float before = app.G.ur.m_fCurrentExtension;
                app.Do("speed Man 4", "speed Man 1");
                // The stretch is the blend of minstretch and maxstretch at the current lanyard
                // length, times 48 in over 12, so times 4 ft; lanyardlength is a double, hence the
                // cast.
                float stretch = Mathf.Lerp(app.G.minstretch, app.G.maxstretch, (float)app.G.lanyardlength) * 48f / 12f;
                Assert.Equal(before + stretch, app.G.ur.m_fCurrentExtension, 4);
                // A second slowdown must leave the extension unchanged, which shows that the
                // stretch is added only once per fall.
                app.Do("speed Man 0.5");
                Assert.Equal(before + stretch, app.G.ur.m_fCurrentExtension, 4);

                // A tap after a calculation acts as Reset: the fall stops, the extension goes back
                // to 0 and the worker is kinematic again.
                app.Do("tap Calculate Button");
                Assert.False(app.G.falling);
                Assert.Equal(0f, app.G.ur.m_fCurrentExtension);
                Assert.True(app.G.man.rigidbody.isKinematic);
                Assert.Equal("Calculate", App.Text("Calculate Text"));
            }
        }

        [Fact]
        public void DragsSetLengthHeightAndRadiusAndRedraw()
        {
            using (App app = new App()) {
                app.Do("tap Home Button Control", "tap Lanyard Button Control", "drag 2. Lanyard Length 0 -96");
                Assert.Equal(0.6, app.G.lanyardlength, 4);
                // Rope node 0 is redrawn at 8 times the stretch factor for the new length of 0.6.
                Assert.Equal(8f * Mathf.Lerp(app.G.minstretch, app.G.maxstretch, 0.6f), app.G.ur.RopeNodes[0].fLength, 4);
                app.Do("drag 1. Connection Height 0 -48");
                Assert.Equal(0.3, app.G.lanyardheight, 4);
                // The beam bottom follows the clearance: 9 below fallclearance in local y.
                Assert.Equal((float)(app.G.fallclearance - 9), app.G.ibeambottom.transform.localPosition.y, 4);

                app.Do("tap Home Button Control", "tap SRL Button Control", "drag 1. Work Radius 64 0");
                Assert.Equal(0.6, app.G.srlradius, 4);
                // The expected x is written as 3.5 minus 18, which gives −14.5.
                Assert.Equal(3.5f - 18f, app.G.man.transform.localPosition.x);
            }
        }
    }
}
