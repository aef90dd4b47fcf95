using System;
using UnityEngine;

namespace FallClearance.Example
{
    /// <summary>A caller's own settings, kept as one instance through SA_NonMonoSingleton.</summary>
    class ExampleSettings : SA_NonMonoSingleton<ExampleSettings> { }

    /// <summary>
    /// An example of what a caller does with the helpers that the app's scripts offer: a
    /// screenshot and its sprite, ids, a random string, the singletons and GetOrAddComponent.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            FallClearance.Host.Program.UseDefaultPlayerPrefsFile();

            SA_ScreenShotMaker.Instance.OnScreenshotReady = texture => {
                Console.WriteLine("screenshot: " + texture.width + " x " + texture.height);
                Console.WriteLine("sprite rect: " + texture.ToSprite().rect);
            };
            SA_ScreenShotMaker.Instance.GetScreenshot();
            Engine.RunFrame();

            Console.WriteLine("ids: " + SA_IdFactory.NextId + ", " + SA_IdFactory.NextId);
            Console.WriteLine("random string: " + SA_IdFactory.RandomString);

            Console.WriteLine("SA_Singleton instance the same twice: " + (SA_ScreenShotMaker.Instance == SA_ScreenShotMaker.Instance));
            Console.WriteLine("SA_NonMonoSingleton instance the same twice: " + (ExampleSettings.Instance == ExampleSettings.Instance));
            Transform holder = new GameObject("Holder").transform;
            Console.WriteLine("GetOrAddComponent the same twice: " + (holder.GetOrAddComponent<Rigidbody>() == holder.GetOrAddComponent<Rigidbody>()));
            return 0;
        }
    }
}
