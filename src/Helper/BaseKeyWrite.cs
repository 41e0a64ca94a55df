/*
 * Base class that lets derived record types save, update and delete themselves through the shared
 * data layer, and load one record by its key. Save and Update log any exception with a localized
 * message and then rethrow it.
 */
using welrobex.Common.Logging;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Helper
{
    public abstract class BaseKeyWrite<T>
    {
        /// <summary>
        /// Save the instance to the database
        /// </summary>
        public virtual void Save()
        {
            try
            {
                GetDataLayer.SaveObject(this);
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception(LanguageHelper.Get("Error saving record"), LanguageHelper.Get("Exception detected"), ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see the failure after it has been logged.
                throw;
            }

        }

        /// <summary>
        /// Update the instance to the database
        /// </summary>
        public virtual void Update()
        {
            try
            {
                GetDataLayer.UpdateObject(this);
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception(LanguageHelper.Get("Error saving record"), LanguageHelper.Get("Exception detected"), ex);
                throw;
            }
        }
        public virtual void Delete()
        {
            GetDataLayer.DeleteObject(this);
        }


        /// <summary>
        /// Get a single instance of object T from the database matching the key given
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static T GetInstance(object key)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            // Casting to dynamic makes the DataParameter constructor overload be chosen from the
            // key's runtime type.
            parameters.Add(new DataParameter("key", (dynamic)key));

            // Only the first key field of T is used, even if T has several.
            var keyProperty = GetDataLayer.GetKeyFieldProperties(typeof(T).GetMembers(), (object)null)[0];

            // For a key field named CCD_Id, this builds "WHERE CCD_Id = @key", and @key is bound
            // from the parameter above.
            var whereClause = "WHERE " + keyProperty.FieldName + " = @key";

            return (T)GetDataLayer.GetObject(typeof(T), (int?)null, (welrobex.Common.Data.ConnectionShuttle)null, (string)null, whereClause, (object)null, parameters.ToArray());
        }

    }
}
