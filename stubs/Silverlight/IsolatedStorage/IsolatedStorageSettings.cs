// Stand-in for Silverlight's System.IO.IsolatedStorage.IsolatedStorageSettings (the application's
// and the site's key/value settings). The values are kept in a JSON file per store in the folder
// that the host sets (StorageFolder; default a folder under the temp path), each with its type so
// that a value comes back as the type it was stored as (string, bool, number, enum ...). Every
// change is written at once, so Save() only writes again. (IsolatedStorageFile itself is .NET's.)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings : IDictionary<string, object>
    {
        private static readonly object sync = new object();
        private static string storageFolder = Path.Combine(Path.GetTempPath(), "Ixrazo.ClientSIL", "IsolatedStorage");
        private static IsolatedStorageSettings applicationSettings;
        private static IsolatedStorageSettings siteSettings;

        private readonly string file;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private IsolatedStorageSettings(string file)
        {
            this.file = file;
            Load();
        }

        /// <summary>Host: the folder that holds the settings files; setting it makes both stores read it afresh.</summary>
        public static string StorageFolder
        {
            get { lock (sync) return storageFolder; }
            set
            {
                lock (sync)
                {
                    storageFolder = value;
                    applicationSettings = null;
                    siteSettings = null;
                }
            }
        }

        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                lock (sync)
                    return applicationSettings ?? (applicationSettings = new IsolatedStorageSettings(Path.Combine(storageFolder, "ApplicationSettings.json")));
            }
        }

        public static IsolatedStorageSettings SiteSettings
        {
            get
            {
                lock (sync)
                    return siteSettings ?? (siteSettings = new IsolatedStorageSettings(Path.Combine(storageFolder, "SiteSettings.json")));
            }
        }

        public object this[string key]
        {
            get
            {
                lock (values)
                {
                    object v;
                    if (!values.TryGetValue(key, out v)) throw new KeyNotFoundException(key);
                    return v;
                }
            }
            set
            {
                lock (values) values[key] = value;
                Save();
            }
        }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public bool Remove(string key)
        {
            bool removed;
            lock (values) removed = values.Remove(key);
            if (removed) Save();
            return removed;
        }

        /// <summary>Writes the values to the store's file.</summary>
        public void Save()
        {
            var entries = new Dictionary<string, Entry>();
            lock (values)
            {
                foreach (var kv in values)
                {
                    if (kv.Value == null) { entries[kv.Key] = new Entry(); continue; }
                    Type t = kv.Value.GetType();
                    try
                    {
                        entries[kv.Key] = new Entry { Type = t.AssemblyQualifiedName, Value = JsonSerializer.SerializeToElement(kv.Value, t) };
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("IsolatedStorageSettings: value of " + kv.Key + " (" + t.FullName + ") not saved: " + ex.Message);
                    }
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string tmp = file + ".tmp";
            File.WriteAllText(tmp, JsonSerializer.Serialize(entries, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tmp, file, true);
        }

        private void Load()
        {
            if (!File.Exists(file)) return;
            Dictionary<string, Entry> entries;
            try
            {
                entries = JsonSerializer.Deserialize<Dictionary<string, Entry>>(File.ReadAllText(file));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("IsolatedStorageSettings: " + file + " not read: " + ex.Message);
                return;
            }
            if (entries == null) return;
            foreach (var kv in entries)
            {
                if (kv.Value == null || kv.Value.Type == null) { values[kv.Key] = null; continue; }
                Type t = Type.GetType(kv.Value.Type, false);
                if (t == null) { Console.Error.WriteLine("IsolatedStorageSettings: type of " + kv.Key + " not found: " + kv.Value.Type); continue; }
                try
                {
                    values[kv.Key] = kv.Value.Value.Deserialize(t);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("IsolatedStorageSettings: value of " + kv.Key + " not read: " + ex.Message);
                }
            }
        }

        private sealed class Entry
        {
            public string Type { get; set; }
            public JsonElement Value { get; set; }
        }

        // ---- IDictionary<string, object> ----------------------------------------------------

        public void Add(string key, object value)
        {
            lock (values) values.Add(key, value);
            Save();
        }

        public bool ContainsKey(string key) { return Contains(key); }

        /// <summary>
        /// Takes and gives an object, whereas Silverlight's method is the generic
        /// TryGetValue&lt;T&gt;, which gives the value as a T.
        /// </summary>
        public bool TryGetValue(string key, out object value)
        {
            lock (values) return values.TryGetValue(key, out value);
        }

        public ICollection<string> Keys { get { lock (values) return new List<string>(values.Keys); } }

        public ICollection<object> Values { get { lock (values) return new List<object>(values.Values); } }

        public int Count { get { lock (values) return values.Count; } }

        public void Clear()
        {
            lock (values) values.Clear();
            Save();
        }

        bool ICollection<KeyValuePair<string, object>>.IsReadOnly { get { return false; } }

        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) { Add(item.Key, item.Value); }

        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item)
        {
            lock (values) return ((ICollection<KeyValuePair<string, object>>)values).Contains(item);
        }

        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            lock (values) ((ICollection<KeyValuePair<string, object>>)values).CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item)
        {
            bool removed;
            lock (values) removed = ((ICollection<KeyValuePair<string, object>>)values).Remove(item);
            if (removed) Save();
            return removed;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            lock (values) return new List<KeyValuePair<string, object>>(values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
