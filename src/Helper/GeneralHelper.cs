using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// Reads and writes properties by name, and builds SQL IN lists.
    /// </summary>
    public static class GeneralHelper
    {
        /// <summary>
        /// Returns the value of the named public property of obj, or null when obj is null or has
        /// no such property.
        /// </summary>
        public static dynamic GetDynamicProperty(object obj, string propertyName)
        {
            PropertyInfo property = obj?.GetType().GetProperty(propertyName);
            return property != null && property.CanRead ? property.GetValue(obj, null) : null;
        }

        /// <summary>
        /// Sets the named public property of obj, converting the value to the property's type
        /// (e.g. a double into a decimal? column). Throws when there is no such property.
        /// </summary>
        public static void SetDynamicProperty(object obj, string propertyName, object value)
        {
            PropertyInfo property = obj.GetType().GetProperty(propertyName);
            if (property == null)
                throw new ArgumentException("No property " + propertyName + " on " + obj.GetType().Name, nameof(propertyName));

            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
                value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
            property.SetValue(obj, value, null);
        }

        /// <summary>
        /// Builds the contents of an SQL IN list from the values: 'A', 'B', 'C' when quoted (single
        /// quotes inside a value are doubled), A, B, C when not. An empty or null list gives a
        /// list that matches nothing ('' or NULL), so "X IN (...)" stays valid SQL.
        /// </summary>
        public static string GetSQLStringInListFromList(List<string> values, bool quoted = true)
        {
            if (values == null || values.Count == 0)
                return quoted ? "''" : "NULL";
            return string.Join(", ", values.Select(v => quoted ? "'" + (v ?? "").Replace("'", "''") + "'" : v));
        }
    }
}
