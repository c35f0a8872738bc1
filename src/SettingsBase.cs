/*
 * Keeps one settings object per derived type T in Instance. It is read from a binary file under
 * the user's application-data folder when the type is first used, and written back by Save.
 * SavePath builds the file path from the running assembly's name and the concrete type's name.
 * Loading checks every type in the file with SettingsBinder, and Reset supplies defaults when no
 * file exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace NotepadEnhanced
{
    [Serializable]
    public abstract class SettingsBase<T> where T : SettingsBase<T>, new()
    {
        public static T Instance { get; private set; }

        /// <summary>
        /// Runs once per closed type T, before Instance is first read. A fresh T is built first
        /// because SavePath is an instance member; it is then replaced by the loaded object, which
        /// takes its values from the file without Reset being called.
        /// </summary>
        static SettingsBase()
        {
            Instance = new T();
            if (File.Exists(Instance.SavePath))
            {
                // If the settings have been saved, load 'em
                using (var file = File.OpenRead(Instance.SavePath))
                {
                    var formatter = new BinaryFormatter();
                    formatter.Binder = new SettingsBinder();
                    Instance = (T)formatter.Deserialize(file);
                }
            }
            else
            {
                // Otherwise reset them to their defaults
                Instance.Reset();
            }
        }


        // Non-static methods, but still a part of the "packing"
        public void Clear()
        {
            // Reset runs only when a file was deleted; with no file, this object keeps its current
            // values.
            var path = this.SavePath;
            if (File.Exists(path))
            {
                File.Delete(path);
                this.Reset();
            }
        }

        protected virtual string SavePath
        {
            get
            {
                var basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                var assemblyDirPath = Path.Combine(basePath, AssemblyName);
                // Underscores are dropped from the concrete type name, so a class named
                // Editor_Settings saves to EditorSettings.dat.
                var classFile = this.GetType().Name.Replace("_", string.Empty) + ".dat";

                return Path.Combine(assemblyDirPath, classFile);
            }
        }

        public string GetSaveDirectory()
        {
            return Path.GetDirectoryName(this.SavePath);
        }

        public void OpenSettingsDir()
        {
            Process.Start(Path.GetDirectoryName(this.SavePath));
        }

        public void Save()
        {
            var path = this.SavePath;
            var dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                // The per-assembly folder does not exist before the first save, and opening the
                // file needs it.
                Directory.CreateDirectory(dir);
            }
            using (var file = File.OpenWrite(path))
            {
                new BinaryFormatter().Serialize(file, this);
            }
        }


        static string RemoveChars(string text, params char[] characters)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (characters.Any(t => text[i] == t))
                {
                    // Stepping i back rechecks the character that slid into position i, so "a__b"
                    // with '_' becomes "ab" rather than "a_b".
                    text = text.Remove(i--, 1);
                }
            }
            return text;
        }

        static string AssemblyName
        {
            get
            {
                var assembly = Assembly.GetExecutingAssembly();
                // An assembly named My-App gives the folder MyApp.
                return RemoveChars(assembly.GetName().Name, '_', '-', ' ');
            }
        }

        public abstract void Reset();

        // Limits the types a settings file may create to those a settings object can hold
        private sealed class SettingsBinder : SerializationBinder
        {
            static readonly string[] AllowedAssemblies =
            {
                "mscorlib", "System", "System.Core", "System.Drawing", "System.Windows.Forms"
            };

            static readonly string[] BlockedTypePrefixes =
            {
                "System.DelegateSerializationHolder", "System.Security.", "System.Reflection.", "System.Windows.Forms.AxHost"
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // The file stores full display names with version and key, but only the simple
                // name is compared.
                var name = new System.Reflection.AssemblyName(assemblyName).Name;
                var allowed = AllowedAssemblies.Contains(name)
                    || name == typeof(T).Assembly.GetName().Name
                    || name == Assembly.GetExecutingAssembly().GetName().Name;

                // A type passes only if its assembly is listed, holds T, or is the running
                // assembly, and its name starts with none of the blocked prefixes. Failing either
                // check ends the whole load with an exception.
                if (!allowed || BlockedTypePrefixes.Any(p => typeName.StartsWith(p, StringComparison.Ordinal)))
                {
                    throw new SerializationException("The settings file contains a type that is not allowed: " + typeName);
                }

                return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
            }
        }
    }
}
