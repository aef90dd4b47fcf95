using System;
using System.IO;
using UnityEngine;

namespace FallClearance.Host
{
    /// <summary>
    /// The start: the console host that plays Unity's part. It reads typed actions from standard
    /// input, one a line, until "end", end of input or the app quits.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            UseDefaultPlayerPrefsFile();
            ConsoleHost host = new ConsoleHost(Console.Out);
            host.Start();
            Console.WriteLine("type help for the actions");
            string line;
            while ((line = Console.ReadLine()) != null) {
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                if (!host.Do(line)) break;
            }
            return 0;
        }

        /// <summary>PlayerPrefs are kept in the file that PLAYERPREFS_FILE names, by default in the home folder.</summary>
        public static void UseDefaultPlayerPrefsFile()
        {
            if (Environment.GetEnvironmentVariable(PlayerPrefs.FileVariable) == null) {
                string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                Environment.SetEnvironmentVariable(PlayerPrefs.FileVariable, Path.Combine(home, ".fallclearance-playerprefs.json"));
            }
        }
    }
}
