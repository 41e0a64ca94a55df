/*
 * Looks up sub skill rows through the shared data layer, using one repository object for the whole
 * process. Instance creates that object lazily the first time it is read, and its setter lets any
 * other ISUBSKILLSRepository replace it for later callers. The name check counts clashing rows
 * with a different code, and the list method returns the sub skills that belong to one skill code,
 * sorted by name.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SUBSKILLSRepository : ISUBSKILLSRepository
    {
        /// <summary>
        /// Marked volatile so that a thread taking the unlocked first null test in the getter sees
        /// the reference only after construction has finished.
        /// </summary>
        private static volatile ISUBSKILLSRepository instance;
        private static object syncRoot = new object();

        private SUBSKILLSRepository() { }

        public static ISUBSKILLSRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    // The second null test inside the lock stops two threads that both saw null
                    // from each creating an object; the setter writes the field without taking
                    // this lock.
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SUBSKILLSRepository();
                        }
                    }
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }
        /// <summary>
        /// Checks the name of the sub skills for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSUBSKILLSNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // The caller's own code is excluded, so a record can keep its name: with code 5 and
            // name X, a row 5 named X is ignored, but a row 7 named X makes the count positive and
            // the result true.
            string sqlFilter = "WHERE SSK_Code <> @code AND SSK_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SUBSKILLSDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        public List<SUBSKILLS> GetListSUBSKILLSForSkillCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            string sqlFilter = "WHERE SSK_SKL_Code = @code " +
                "ORDER BY SSK_Name ASC";
            // The explicit cast needs Wrap to return a List of SUBSKILLS; any other runtime type
            // throws InvalidCastException.
            return (List<SUBSKILLS>)DataLayer.GetDataLayer.GetObjectList<SUBSKILLSDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SUBSKILLSDTO>();
        }
    }
}
