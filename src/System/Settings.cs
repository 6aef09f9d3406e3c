/*
 * Persists the public properties of any object to a binary file and restores them. SaveSettings
 * writes one BinaryFormatter record for each property in GetProperties order, and ReadSettings
 * reads the records back in that same order, so the two agree only while the class's property list
 * is unchanged. While reading, a SerializationBinder limits which types a record may resolve to,
 * based on the property currently being filled. GetAppPath gives the executable's folder with a
 * trailing separator.
 */
using System;

using System.IO;
using System.Windows.Forms;

namespace System
{
    public class Settings
    {
        public static bool ReadSettings(string ConfigFile, object Class)
        {
            // A missing file returns false and leaves the object untouched. Read or type errors
            // are not caught and reach the caller, possibly after some properties have already
            // been set.
            if (!File.Exists(ConfigFile)) return false;
            else
            {
                using (Stream stream = File.Open(ConfigFile, FileMode.Open))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    SettingsBinder binder = new SettingsBinder();
                    bformatter.Binder = binder;

                    foreach (System.Reflection.PropertyInfo prop in Class.GetType().GetProperties())
                    {
                        // The binder must learn the target property type before each Deserialize
                        // call, because it checks every type named in the next record against it.
                        binder.Expected = prop.PropertyType;
                        // Each call consumes one record from the stream, the one SaveSettings
                        // wrote for the property at the same position.
                        object o = bformatter.Deserialize(stream);
                        prop.SetValue(Class, o, null);
                    }

                    stream.Close();
                }
                return true;
            }
        }

        private sealed class SettingsBinder : System.Runtime.Serialization.SerializationBinder
        {
            public Type Expected;

            /// <summary>
            /// Accepts a type that, or whose array element type, is the expected property type, a
            /// primitive, an enum, string, decimal or DateTime, or one of the expected type's
            /// generic arguments, such as int for List&lt;int&gt;. Anything else raises
            /// SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false for throwOnError makes an unknown name give null, which falls
                // through to the exception below.
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                Type e = (t != null && t.IsArray) ? t.GetElementType() : t;
                if (e != null && (e == Expected || e.IsPrimitive || e.IsEnum || e == typeof(string) || e == typeof(decimal) || e == typeof(DateTime) || Array.IndexOf(Expected.GetGenericArguments(), e) >= 0))
                    return t;
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in settings file: " + typeName);
            }
        }

        public static void SaveSettings(string ConfigFile, object Class)
        {
            // An existing file is deleted first because CreateNew fails when the file is already
            // there.
            if (File.Exists(ConfigFile)) File.Delete(ConfigFile);

            using (Stream stream = File.Open(ConfigFile, FileMode.CreateNew))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                foreach (System.Reflection.PropertyInfo prop in Class.GetType().GetProperties())
                {
                    bformatter.Serialize(stream, prop.GetValue(Class, null));
                }

                stream.Close();
            }

        }

        /// <summary>
        /// An executable at C:\App\app.exe gives "C:\App\". A drive-root folder whose name already
        /// ends with a separator is returned without adding another.
        /// </summary>
        public static string GetAppPath()
        {
            string sPath = Application.ExecutablePath;
            // The platform separator, since the path also reaches SQLite's native open.
            if (Path.GetDirectoryName(sPath).EndsWith(Path.DirectorySeparatorChar.ToString())) return Path.GetDirectoryName(sPath);
            else return Path.GetDirectoryName(sPath) + Path.DirectorySeparatorChar;
        }
    }
}
