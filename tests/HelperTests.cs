/*
 * Exercises small helpers in a started app: a screenshot that arrives only once a frame runs, ids
 * that keep counting across a restart, a random string, a singleton without a MonoBehaviour, and
 * get-or-add of a component.
 */
using UnityEngine;
using Xunit;

namespace FallClearance.Tests
{
    public class HelperTests
    {
        class Counter : SA_NonMonoSingleton<Counter> { }

        [Fact]
        public void HelpersOfferedToCallers()
        {
            using (App app = new App()) {
                Texture2D shot = null;
                SA_ScreenShotMaker.Instance.OnScreenshotReady = texture => shot = texture;
                SA_ScreenShotMaker.Instance.GetScreenshot();
                // The texture is not ready in the same call, so nothing is set until one frame
                // runs.
                Assert.Null(shot);
                app.Do("run 1");
                Assert.Equal(640, shot.width);
                Assert.Equal(960f, shot.ToSprite().rect.height);

                Assert.Equal(1, SA_IdFactory.NextId);
                Assert.Equal(2, SA_IdFactory.NextId);
                // Restart clears the engine and both MonoBehaviour singletons but not the id
                // counter, so the count carries on at 3.
                app.Restart();
                Assert.Equal(3, SA_IdFactory.NextId);
                Assert.Matches("^[A-Z0-9]{8}$", SA_IdFactory.RandomString);

                Assert.Same(Counter.Instance, Counter.Instance);
                Transform holder = new GameObject("Holder").transform;
                Assert.Same(holder.GetOrAddComponent<Rigidbody>(), holder.GetOrAddComponent<Rigidbody>());
            }
        }
    }
}
