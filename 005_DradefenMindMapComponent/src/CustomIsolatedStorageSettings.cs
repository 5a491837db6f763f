/*
 * Keeps application settings in one shared string-keyed dictionary and persists them with
 * BinaryFormatter to a user- and assembly-scoped isolated-storage file named by
 * Settings.Default.MindMapizeSettingsKey. The static constructor loads that file once, before
 * Instance is first used, and ignores any failure, so a missing or unreadable file leaves the
 * settings empty. The indexers and Add change memory only, and Save must be called to persist
 * them. Remove(string) and Clear save at once. Every member works on the static dic, so all
 * callers through Instance see the same data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Dradefen.MindMap.Component.Properties;

namespace Dradefen.MindMap.Component {
    public class CustomIsolatedStorageSettings : IDictionary<string, object> {
        /// <summary>
        /// Static, so one store exists per application domain, whichever code path reads or writes
        /// it.
        /// </summary>
        private static Dictionary<string, object> dic;
        private static CustomIsolatedStorageSettings instance;
        private CustomIsolatedStorageSettings() {

        }
        static CustomIsolatedStorageSettings() {
            // The BinaryFormatter package refuses to run unless this switch is on.
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
            dic = new Dictionary<string, object>();
            instance = new CustomIsolatedStorageSettings();
            // Load errors are swallowed because an exception escaping a static constructor makes
            // the whole type unusable for the rest of the run.
            try {
                InternalLoad();
            } catch {
            }
        }

        public static CustomIsolatedStorageSettings Instance {
            get { return instance; }
        }

        private static void InternalLoad() {
            IsolatedStorageFile isoFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            // GetFileNames treats the key as a search pattern, and an empty result means there is
            // nothing to load.
            if (isoFile == null || isoFile.GetFileNames(Settings.Default.MindMapizeSettingsKey).Length == 0) {
                return;
            }
            Stream isoStream = new IsolatedStorageFileStream(Settings.Default.MindMapizeSettingsKey, FileMode.OpenOrCreate, isoFile);
            if (isoStream != null) {
                try {
                    IFormatter formatter = new BinaryFormatter();
                    // If deserialization throws, the empty catch discards the error and dic stays
                    // empty, while finally still closes the stream.
                    Dictionary<string, object> loaddic = (Dictionary<string, object>)formatter.Deserialize(isoStream);
                    IDictionaryEnumerator dic_enu = (IDictionaryEnumerator)loaddic.GetEnumerator();
                    while (dic_enu.MoveNext()) {
                        // Loaded entries are merged into dic by key, overwriting any entry with
                        // the same key.
                        dic[dic_enu.Key.ToString()] = dic_enu.Value;
                    }
                } catch {
                } finally {
                    isoStream.Close();
                }
            }
        }

        public void Save() {
            IsolatedStorageFile isoFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            // FileMode.Create truncates the file, so it always holds the whole dictionary.
            // Serialize errors, such as a value type BinaryFormatter cannot serialize, propagate
            // to the caller.
            Stream isoStream = new IsolatedStorageFileStream(Settings.Default.MindMapizeSettingsKey, FileMode.Create, isoFile);
            if (isoStream != null) {
                try {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(isoStream, dic);
                } finally {
                    isoStream.Close();
                }
            }
        }

        /// <summary>
        /// Returns defaultvalue without storing it when the key is absent. The setter ignores
        /// defaultvalue and stores value under key.
        /// </summary>
        public object this[string key, object defaultvalue] {
            get {
                if (dic.ContainsKey(key)) {
                    return dic[key];
                }
                return defaultvalue;
            }
            set {
                dic[key] = value;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, and the change is not saved until Save is
        /// called.
        /// </summary>
        public void Add(string key, object value) {
            dic.Add(key, value);
        }

        public bool ContainsKey(string key) {
            return dic.ContainsKey(key);
        }

        public ICollection<string> Keys {
            get { return dic.Keys; }
        }

        /// <summary>
        /// Removes the entry and saves at once. Any exception from the removal or from Save is
        /// turned into false, even after the in-memory entry is gone.
        /// </summary>
        public bool Remove(string key) {
            try {
                bool removed = dic.Remove(key);
                this.Save();
                return removed;
            } catch {
                return false;
            }
        }

        public bool TryGetValue(string key, out object value) {
            return dic.TryGetValue(key, out value);
        }

        public ICollection<object> Values {
            get { return dic.Values; }
        }

        /// <summary>
        /// Unlike the two-argument indexer, reading a missing key here throws KeyNotFoundException.
        /// </summary>
        public object this[string key] {
            get {
                return dic[key];
            }
            set {
                dic[key] = value;
            }
        }

        public void Add(KeyValuePair<string, object> item) {
            dic.Add(item.Key, item.Value);
        }

        /// <summary>
        /// The emptied dictionary is written straight away, so the file on disk becomes empty too.
        /// </summary>
        public void Clear() {
            dic.Clear();
            this.Save();
        }

        public bool Contains(string key) {
            return dic.ContainsKey(key);
        }
        public bool Contains(KeyValuePair<string, object> item) {
            return ((ICollection<KeyValuePair<string, object>>)dic).Contains(item);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) {
            ((ICollection<KeyValuePair<string, object>>)dic).CopyTo(array, arrayIndex);
        }

        public int Count {
            get { return dic.Count; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public bool Remove(KeyValuePair<string, object> item) {
            // Removes only when both key and value match the stored pair, and then goes through
            // Remove(string), which saves.
            return Contains(item) && Remove(item.Key);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
            // The cast works because Dictionary's enumerator struct implements
            // IEnumerator<KeyValuePair<string, object>>, so it is boxed and returned.
            return (IEnumerator<KeyValuePair<string, object>>)dic.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return (IEnumerator)dic.GetEnumerator();
        }
    }
}
