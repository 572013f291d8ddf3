// Stand-in for Plugin.Settings (Xam.Plugins.Settings): CrossSettings.Current and ISettings with the
// two members SybeLor calls; values are kept in a file in the app's private folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();

        /// <summary>One "key=value" line per setting; values are escaped so they stay on one line.</summary>
        class FileSettings : ISettings
        {
            readonly object gate = new object();

            static string FilePath
            {
                // Settings live in a text file in the Personal folder here; the library on Android
                // keeps them in the app's shared preferences instead.
                get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Plugin.Settings.txt"); }
            }

            Dictionary<string, string> Read()
            {
                if (!File.Exists(FilePath)) return new Dictionary<string, string>();
                return File.ReadAllLines(FilePath).Where(l => l.Contains("="))
                    .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => Uri.UnescapeDataString(l.Substring(l.IndexOf('=') + 1)));
            }

            public string GetValueOrDefault(string key, string defaultValue)
            {
                lock (gate)
                {
                    string value;
                    return Read().TryGetValue(key, out value) ? value : defaultValue;
                }
            }

            public bool AddOrUpdateValue(string key, string value)
            {
                lock (gate)
                {
                    var all = Read();
                    all[key] = value;
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    File.WriteAllLines(FilePath, all.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
                    return true;
                }
            }
        }
    }
}
