/*
 * Gives access to sub sick type rows through the shared data layer, using one lazily created
 * repository object that the Instance setter may replace with any ISubSickTypesRepository. All and
 * FromCode fetch every row or one by key. The filtered methods bind named parameters into a WHERE
 * text, sort by SST_Name and wrap the returned DTOs as SubSickTypes. The name check reports
 * whether a name already belongs to a different code.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SubSickTypesRepository : ISubSickTypesRepository
    {
        /// <summary>
        /// Volatile so the unlocked outer null test in the getter reads the reference only after
        /// construction is complete.
        /// </summary>
        private static volatile ISubSickTypesRepository instance;
        private static object syncRoot = new object();

        private SubSickTypesRepository() { }

        public static ISubSickTypesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked under syncRoot because another thread may have created the
                        // object after the outer test but before this one got the lock.
                        if (instance == null)
                        {
                            instance = new SubSickTypesRepository();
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

        public List<SubSickTypes> All()
        {
            // No filter or ORDER BY is passed, so every row is returned, in whatever order the
            // data layer gives.
            return (List<SubSickTypes>)DataLayer.GetDataLayer.GetObjectList<SubSickTypesDTO>().Wrap<SubSickTypesDTO>();
        }

        public SubSickTypes FromCode(int Code)
        {
            // Supplies only a Code parameter, with no filter text, so the data layer decides which
            // row matches before the result is wrapped and cast.
            return (SubSickTypes)DataLayer.GetDataLayer.GetObject<SubSickTypesDTO>(
                parameters: new DataParameter("Code", Code)).Wrap<SubSickTypesDTO>();
        }
        /// <summary>
        /// Checks the name of the sub sick types for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSubSickTypesNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // The caller's own code is excluded: with code 1 and name Short, row 1 named Short is
            // ignored, while row 8 named Short returns true.
            string sqlFilter = "WHERE SST_Code <> @code AND SST_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SubSickTypesDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        public List<SubSickTypes> GetListSubSickTypesForCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Selects the sub types of one parent through SST_SKT_Code, ordered by SST_Name.
            string sqlFilter = "WHERE SST_SKT_Code = @code " +
                "ORDER BY SST_Name ASC";
            return (List<SubSickTypes>)DataLayer.GetDataLayer.GetObjectList<SubSickTypesDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubSickTypesDTO>();
        }
        public List<SubSickTypes> GetListSubSickTypesForSSTCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Matches the row's own SST_Code rather than the parent SST_SKT_Code, yet still
            // returns a list.
            string sqlFilter = "WHERE SST_Code = @code " +
                "ORDER BY SST_Name ASC";
            return (List<SubSickTypes>)DataLayer.GetDataLayer.GetObjectList<SubSickTypesDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubSickTypesDTO>();
        }
    }
}
