using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton ExceptionTypesRepository class to provide the abstract data access for a ExceptionTypes. 
    /// The functionallity in this class, will allow you to get the list of ExceptionTypess, or find a specific ExceptionTypes based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class ExceptionTypesRepository : IExceptionTypesRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IExceptionTypesRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private ExceptionTypesRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IExceptionTypesRepository Instance
        {
            get
            {
                // The unlocked check skips taking the lock once the instance exists; the volatile
                // field keeps a half-built instance from being seen.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                            instance = new ExceptionTypesRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another IExceptionTypesRepository; it is not locked,
            // so set it before first use.
            set => instance = value;
        }
        #endregion


        #region Data Methods

        public List<ExceptionTypes> GetListAllExceptionTypes()
        {
            // The list is ordered by name so that exception types show alphabetically.
            string criteria = "ORDER BY EXT_Name ASC";

            return (List<ExceptionTypes>)DataLayer.GetDataLayer.GetObjectList<ExceptionTypesDTO>(null, null, criteria).Wrap();
        }

        public void UpdateName(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));

            // Only the name changes, and the code is the key. An unknown code updates no rows and
            // raises no error.
            string query = "UPDATE [Exception Types] SET EXT_Name = @name WHERE EXT_Code = @code";

            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
        }
        #endregion


    }
}
