using System;
using System.Reflection;
using System.Text;

namespace App.Resources
{
    /// <summary>
    ///     Builds readable full names of types, fields and methods
    /// </summary>
    internal class TypeNameHelper
    {
        internal static bool Enabled = true;

        public static bool IsEnabled
        {
            get { return Enabled; }
        }

        public static string GetFullName(Type type)
        {
            return GetFullName(type, true);
        }

        public static string GetFullName(Type type, bool nestedSeparator)
        {
            // Nested types recurse up to the outermost declaring type, so only that type
            // contributes its namespace. The flag picks the separator placed before each nested
            // name.
            if (type.DeclaringType != null)
            {
                return GetFullName(type.DeclaringType, nestedSeparator)
                       + (nestedSeparator ? StringTable.ReadString(36571) : StringTable.ReadString(8880))
                       + type.Name;
            }
            // A type in the global namespace has a null Namespace, which concatenates as empty, so
            // the result then starts with the separator.
            return type.Namespace + StringTable.ReadString(8880) + type.Name;
        }

        public static string GetFullName(FieldInfo field)
        {
            // Passing false makes nested declaring types use the same separator as the one before
            // the member name.
            return GetFullName(field.DeclaringType, false) + StringTable.ReadString(8880) + field.Name;
        }

        public static string GetFullName(MethodInfo method)
        {
            var builder = new StringBuilder();
            builder.Append(GetFullName(method.DeclaringType, false));
            builder.Append(StringTable.ReadString(8880));
            builder.Append(method.Name);

            if (method.IsGenericMethod)
            {
                Type[] genericArguments = method.GetGenericArguments();
                builder.Append(StringTable.ReadString(198310));
                for (int i = 0; i < genericArguments.Length; i++)
                {
                    if (i > 0)
                    {
                        builder.Append(StringTable.ReadString(26057));
                    }
                    // Generic arguments use the short Name only, without namespace or declaring
                    // type.
                    builder.Append(genericArguments[i].Name);
                }
                builder.Append(StringTable.ReadString(198313));
            }

            builder.Append(StringTable.ReadString(125714));
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                if (i > 0)
                {
                    builder.Append(StringTable.ReadString(25090));
                }
                // Fallback text for parameters that report no type.
                string typeName = StringTable.ReadString(272750);
                if (parameters[i].ParameterType != null)
                {
                    typeName = parameters[i].ParameterType.Name;
                }
                builder.Append(typeName + StringTable.ReadString(8695) + parameters[i].Name);
            }
            builder.Append(StringTable.ReadString(9321));

            return builder.ToString();
        }
    }
}
