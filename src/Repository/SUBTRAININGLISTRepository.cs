/*
 * Reads sub training list rows through the shared data layer, behind one lazily created repository
 * object that the Instance setter can swap for another ISUBTRAININGLISTRepository. Every query is
 * built the same way: named parameters plus a WHERE text handed to the data layer, with each list
 * wrapped into business objects and sorted by STR_Name. The name check flags a name held under
 * some other code, while the three list methods select either by parent training code or by
 * leaving out a single code.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SUBTRAININGLISTRepository : ISUBTRAININGLISTRepository
    {
        /// <summary>
        /// Volatile so the unlocked outer null test in the getter reads the reference only once it
        /// has been fully constructed.
        /// </summary>
        private static volatile ISUBTRAININGLISTRepository instance;
        private static object syncRoot = new object();

        private SUBTRAININGLISTRepository() { }

        public static ISUBTRAININGLISTRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked under the lock because another thread may have created the
                        // object between the outer test and getting the lock.
                        if (instance == null)
                        {
                            instance = new SUBTRAININGLISTRepository();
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
        /// Checks the name of the sub training list for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSUBTRAININGLISTNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // Leaving out @code lets a record keep its own name: code 3 named Basic finds no clash
            // with itself, but any other row named Basic returns true.
            string sqlFilter = "WHERE STR_Code <> @code AND STR_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SUBTRAININGLISTDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes a nullable code but binds it as given into the same filter that
        /// GetListSUBTrainingForTrainingCode uses with a plain int.
        /// </summary>
        public List<SUBTRAININGLIST> GetListSUBTRAININGLISTForTrainingCode(int? code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            string sqlFilter = "WHERE STR_TRL_Code = @code " +
                "ORDER BY STR_Name ASC";
            return (List<SUBTRAININGLIST>)DataLayer.GetDataLayer.GetObjectList<SUBTRAININGLISTDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SUBTRAININGLISTDTO>();
        }

        public List<SUBTRAININGLIST> GetListSUBTRAININGLISTAllExceptCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Returns every sub training list row except the one with the given code, so a code
            // that matches no row returns all rows.
            string sqlFilter = "WHERE STR_Code <> @code " +
                "ORDER BY STR_Name ASC";
            return (List<SUBTRAININGLIST>)DataLayer.GetDataLayer.GetObjectList<SUBTRAININGLISTDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SUBTRAININGLISTDTO>();
        }

        public List<SUBTRAININGLIST> GetListSUBTrainingForTrainingCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            string sqlFilter = "WHERE STR_TRL_Code = @code " +
                "ORDER BY STR_Name ASC";
            return (List<SUBTRAININGLIST>)DataLayer.GetDataLayer.GetObjectList<SUBTRAININGLISTDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SUBTRAININGLISTDTO>();
        }
    }
}
