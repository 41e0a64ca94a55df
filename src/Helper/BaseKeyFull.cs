using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// BaseKeyWrite for records whose key is made of several columns: the instance is looked up
    /// by the full key, not by its first field alone.
    /// </summary>
    public abstract class BaseKeyFull<T> : BaseKeyWrite<T>
    {
        /// <summary>
        /// Get a single instance of object T from the database matching the full key given: one
        /// value for each key field, in the order the key fields are declared.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static T GetInstance(params object[] keys)
        {
            var keyProperties = GetDataLayer.GetKeyFieldProperties(typeof(T).GetMembers(), (object)null);
            if (keys == null || keys.Length != keyProperties.Count)
                throw new ArgumentException("A value is needed for each key field of " + typeof(T).Name, nameof(keys));

            List<DataParameter> parameters = new List<DataParameter>();
            for (int i = 0; i < keys.Length; i++)
                parameters.Add(new DataParameter("key" + i, (dynamic)keys[i]));

            // Only the field names are built into the text; the key values travel as @key0, @key1, ...
            var whereClause = "WHERE " + string.Join(" AND ", keyProperties.Select((k, i) => k.FieldName + " = @key" + i));

            return (T)GetDataLayer.GetObject(typeof(T), (int?)null, (welrobex.Common.Data.ConnectionShuttle)null, (string)null, whereClause, (object)null, parameters.ToArray());
        }
    }
}
