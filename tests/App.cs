using System;
using System.IO;
using System.Linq;
using System.Reflection;
using FallClearance.Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FallClearance.Tests
{
    /// <summary>
    /// A fresh start of the app through the console host, with PlayerPrefs in the test's own file.
    /// The engine stand-in and Global are static, so the tests run one at a time.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly StringWriter Output = new StringWriter();
        public readonly ConsoleHost Host;
        readonly string prefs = Path.Combine(Path.GetTempPath(), "fallclearance-test-" + Guid.NewGuid() + ".json");

        /// <param name="before">Runs against the fresh PlayerPrefs before the start, as an earlier start would have left them.</param>
        public App(Action before = null, bool start = true)
        {
            Engine.Reset();
            foreach (Type singleton in new[] { typeof(SA_Singleton<Global>), typeof(SA_Singleton<SA_ScreenShotMaker>) }) {
                singleton.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                singleton.GetField("applicationIsQuitting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            }
            Screen.SetResolution(640, 960, false);
            Environment.SetEnvironmentVariable(PlayerPrefs.FileVariable, prefs);
            before?.Invoke();
            Host = new ConsoleHost(Output);
            if (start) Host.Start();
        }

        public Global G { get { return Global.Instance; } }

        public void Do(params string[] actions)
        {
            foreach (string action in actions) Host.Do(action);
        }

        public static string Text(string name)
        {
            return GameObject.Find(name).GetComponent<Text>().text;
        }

        public static T Get<T>(string name)
        {
            return GameObject.Find(name).GetComponent<T>();
        }

        public static bool Logged(string part)
        {
            return Engine.Log.Any(line => line.Contains(part));
        }

        /// <summary>Walks to the calculator screen of the given type, with English chosen and the disclaimer accepted.</summary>
        public void OpenCalculator(string type, string region = "English")
        {
            Do("tap Region " + region, "tap Accept Button", "tap Calc Type " + type);
        }

        public void Dispose()
        {
            File.Delete(prefs);
        }
    }
}
