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
    /// A start of the app through the console host, with PlayerPrefs in the test's own file. The
    /// engine stand-in and Global are static, so the tests run one at a time.
    /// </summary>
    public sealed class App : IDisposable
    {
        public StringWriter Output { get; private set; }
        public ConsoleHost Host { get; private set; }
        readonly string prefs = Path.Combine(Path.GetTempPath(), "fallclearance-test-" + Guid.NewGuid() + ".json");

        /// <param name="before">Runs against the test's PlayerPrefs before the start, as an earlier start would have left them.</param>
        public App(Action before = null)
        {
            Environment.SetEnvironmentVariable(PlayerPrefs.FileVariable, prefs);
            before?.Invoke();
            Restart();
        }

        /// <summary>Starts the app again from nothing but its PlayerPrefs.</summary>
        public void Restart()
        {
            Engine.Reset();
            foreach (Type singleton in new[] { typeof(SA_Singleton<Global>), typeof(SA_Singleton<SA_ScreenShotMaker>) }) {
                singleton.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                singleton.GetField("applicationIsQuitting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            }
            Screen.SetResolution(640, 960, false);
            Output = new StringWriter();
            Host = new ConsoleHost(Output);
            Host.Start();
        }

        public Global G { get { return Global.Instance; } }

        public void Do(params string[] actions)
        {
            foreach (string action in actions) Host.Do(action);
        }

        public static string Text(string name)
        {
            return Get<Text>(name).text;
        }

        public static T Get<T>(string name)
        {
            return GameObject.Find(name).GetComponent<T>();
        }

        public static bool Shown(string name)
        {
            return GameObject.Find(name) != null;
        }

        public static bool Logged(string part)
        {
            return Engine.Log.Any(line => line.Contains(part));
        }

        /// <summary>Walks to the calculator of the given type, with the language chosen and the disclaimer accepted.</summary>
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
