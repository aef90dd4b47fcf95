using Xunit;

namespace FallClearance.Tests
{
    public class LanyardTests
    {
        [Fact]
        public void Job5_LanyardStepsGiveTheRequiredClearance()
        {
            using (App app = new App()) {
                app.OpenCalculator("Lanyard");
                app.Do("slide Lanyard Connection Height 0.4", "slide Lanyard Length 0.3", "tap Lanyard FAD 2", "tap Calculate Button");
                Assert.Equal("10 ft", App.Text("Lanyard Connection Height Value"));
                Assert.Equal("6 ft", App.Text("Lanyard Length Value"));
                // 6 ft lanyard + 48 in elongation + 5 ft D-ring + 3 ft = 18 ft
                Assert.Equal("18 ft", App.Text("Fall Clearance Box Value"));
                Assert.True(app.G.recommended);
                Assert.StartsWith("This configuration is Generally Recommended", App.Text("WARNING TEXT"));
            }
        }
    }
}
