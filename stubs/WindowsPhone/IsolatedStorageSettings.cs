// Stand-in for the phone's Silverlight runtime: isolated storage settings, the app's values kept in a file
// beside the program and written on every change, so they survive a restart of the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private static readonly string file = Path.Combine(AppContext.BaseDirectory, "IsolatedStorage", "ApplicationSettings.txt");
        private static IsolatedStorageSettings applicationSettings;

        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings => applicationSettings ??= Load();

        public object this[string key]
        {
            get => values[key];
            set { values[key] = value; Save(); }
        }

        public bool Contains(string key) => values.ContainsKey(key);

        public void Add(string key, object value)
        {
            values.Add(key, value);
            Save();
        }

        // A new start of the app reads the file again.
        internal static void Reload() => applicationSettings = null;

        // One value a line: key, type and value, tab-separated.
        private static IsolatedStorageSettings Load()
        {
            var settings = new IsolatedStorageSettings();
            if (File.Exists(file))
                foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t')))
                    settings.values[parts[0]] = Convert.ChangeType(parts[2], Type.GetType(parts[1]));
            return settings;
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value.GetType().FullName + "\t" + v.Value));
        }
    }
}
