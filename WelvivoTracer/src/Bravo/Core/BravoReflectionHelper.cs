using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bravo.Core
{
    public static class BravoReflectionHelper
    {
        public enum PropertyTypeEnum
        {
            /// <summary>
            /// Public static properties.
            /// </summary>
            Static
        }

        public struct PropertyStruct
        {
            public PropertyInfo pi;
        }

        /// <summary>
        /// Lists a type's properties of the given kind, keyed and sorted by name.
        /// </summary>
        public static SortedList<string, PropertyStruct> enumProperties(Type pType, PropertyTypeEnum pKind)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static;
            PropertyInfo[] properties = pType.GetProperties(flags);
            var result = new SortedList<string, PropertyStruct>(properties.Length);

            foreach (PropertyInfo pi in properties)
            {
                result[pi.Name] = new PropertyStruct { pi = pi };
            }

            return result;
        }
    }
}
