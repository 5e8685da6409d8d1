/*
 * Writes an object graph to a file with BinaryFormatter and reads it back. While reading, a binder
 * decides which types may be created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace WindowsFormsApplication1
{
    public class CPersistenz
    {
        //serialisiert das Objekt o
        public static void saveObject(object o, string pfad)
        {
            // FileMode.Create replaces an existing file, and FileShare.None keeps others from
            // opening it during the write.
            using (FileStream fs = new FileStream(pfad, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(fs, o);
            }
        }

        //erstellt das serialisierte Objekt aus der Datei pfad  
        public static object loadObject(string pfad)
        {
            using (FileStream fs = new FileStream(pfad, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                BinaryFormatter b = new BinaryFormatter();
                // The binder is asked for every type named in the stream; a refused type makes
                // Deserialize throw SerializationException.
                b.Binder = new CTypBinder();
                return b.Deserialize(fs);
            }
        }

        // lässt beim Laden nur Typen des Programms und einfache Datentypen zu
        private sealed class CTypBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // A name that cannot be resolved gives null here instead of an exception and is
                // refused as well.
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == null || !isAllowed(t))
                    throw new SerializationException("Typ nicht erlaubt: " + typeName);
                return t;
            }

            private static bool isAllowed(Type t)
            {
                // Arrays are judged by their element type. Generic types are judged by every type
                // argument and then by their open definition, so List<CWire> passes because CWire
                // comes from this assembly and List<> from System.Collections.Generic. Delegate
                // types are refused before the other checks.
                if (t.IsArray) return isAllowed(t.GetElementType());
                if (t.IsGenericType)
                {
                    foreach (Type arg in t.GetGenericArguments())
                        if (!isAllowed(arg)) return false;
                    t = t.GetGenericTypeDefinition();
                }
                if (typeof(Delegate).IsAssignableFrom(t)) return false;
                if (t.Assembly == typeof(CPersistenz).Assembly) return true;
                if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)) return true;
                string ns = t.Namespace;
                if (ns == "System.Collections.Generic" || ns == "System.Collections") return true;
                // Admits every type in the assembly that defines Color.
                if (t.Assembly == typeof(Color).Assembly) return true;
                return false;
            }
        }

    }
}
