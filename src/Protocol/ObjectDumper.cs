/*
 * Renders any object as readable text by reflection, recursing into its public instance fields.
 * Leaf values are written with ToString, collections as space-separated lists in brackets, and
 * other objects as their type name followed by one indented field per line, two spaces per nesting
 * level.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;

namespace AC_PRO_MP
{
    /// <summary>
    /// Writes an object's public fields as text for the log, nested objects indented and
    /// arrays on one line.
    /// </summary>
    public static class ObjectDumper
    {
        public static string Write(object obj)
        {
            StringBuilder text = new StringBuilder();
            Write(text, obj, 0);
            return text.ToString();
        }

        private static void Write(StringBuilder text, object obj, int level)
        {
            if (obj == null)
            {
                text.Append("null");
                return;
            }
            Type type = obj.GetType();
            // Leaves such as numbers, enums, strings and decimals stop the recursion.
            if (type.IsPrimitive || type.IsEnum || obj is string || obj is decimal)
            {
                text.Append(obj);
                return;
            }
            // Strings are caught above because a string is itself IEnumerable. Without that check,
            // "AB" would print as [A B]. A byte[] prints like [1 2 3].
            if (obj is IEnumerable)
            {
                text.Append("[");
                string separator = "";
                foreach (object item in (IEnumerable)obj)
                {
                    text.Append(separator);
                    Write(text, item, level + 1);
                    separator = " ";
                }
                text.Append("]");
                return;
            }
            text.Append(type.Name);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                text.Append(Environment.NewLine).Append(' ', (level + 1) * 2).Append(field.Name).Append(" = ");
                Write(text, field.GetValue(obj), level + 1);
            }
        }
    }
}
