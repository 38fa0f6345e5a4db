// Stand-in for Java.Interop.TypeManager (Mono.Android): the table from Java class names to .NET types that each
// binding assembly registers.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length && i < lookups.Length; i++)
                    TypeManager.packages.Add(new KeyValuePair<string, Converter<string, Type>>(packages[i], lookups[i]));
        }

        /// <summary>The .NET type name that an entry "java/class/Name:Managed.Type" gives for a Java class name, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var entry in mappings) {
                int colon = entry.IndexOf(':');
                if (colon > 0 && string.CompareOrdinal(entry, 0, javaType, 0, colon) == 0 && javaType.Length == colon)
                    return entry.Substring(colon + 1);
            }
            return null;
        }
    }
}
