/*
 * Gives access to sub absence type rows through the shared data layer, using one lazily created
 * repository object whose Instance setter accepts any ISubAbsenceTypesRepository. All and FromCode
 * fetch every row or one row by key. The filtered methods bind named parameters into a WHERE text,
 * order by SAT_Name and wrap the returned DTOs as SubAbsenceTypes. The name check tells whether a
 * name is already taken by a different code.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SubAbsenceTypesRepository : ISubAbsenceTypesRepository
    {
        /// <summary>
        /// Volatile so the outer null test, which runs without the lock, reads the reference only
        /// after construction has finished.
        /// </summary>
        private static volatile ISubAbsenceTypesRepository instance;
        private static object syncRoot = new object();

        private SubAbsenceTypesRepository() { }

        public static ISubAbsenceTypesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SubAbsenceTypesRepository();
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

        public List<SubAbsenceTypes> All()
        {
            // Passes neither a filter nor an ORDER BY, so every row is returned, in the data
            // layer's own order.
            return (List<SubAbsenceTypes>)DataLayer.GetDataLayer.GetObjectList<SubAbsenceTypesDTO>().Wrap<SubAbsenceTypesDTO>();
        }

        public SubAbsenceTypes FromCode(int Code)
        {
            // Supplies only a Code parameter and no filter text, leaving the data layer to pick
            // the row, then casts the wrapped DTO to SubAbsenceTypes.
            return (SubAbsenceTypes)DataLayer.GetDataLayer.GetObject<SubAbsenceTypesDTO>(
                parameters: new DataParameter("Code", Code)).Wrap<SubAbsenceTypesDTO>();
        }
        /// <summary>
        /// Checks the name of the sub absence type for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSubAbsenceTypeNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // Excluding the caller's code keeps a record from clashing with itself: code 2 named
            // Leave is ignored, while row 9 named Leave makes the result true.
            string sqlFilter = "WHERE SAT_Code <> @code AND SAT_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SubAbsenceTypesDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        public List<SubAbsenceTypes> GetListSubAbsenceTypeForCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Selects the sub types of one parent through SAT_ABT_Code, in alphabetical order of
            // SAT_Name.
            string sqlFilter = "WHERE SAT_ABT_Code = @code " +
                "ORDER BY SAT_Name ASC";
            return (List<SubAbsenceTypes>)DataLayer.GetDataLayer.GetObjectList<SubAbsenceTypesDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubAbsenceTypesDTO>();
        }
        public List<SubAbsenceTypes> GetListSubAbsenceTypeForSAT_Code(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Matches the row's own SAT_Code rather than the parent code, and still returns a
            // list.
            string sqlFilter = "WHERE SAT_Code = @code " +
                "ORDER BY SAT_Name ASC";
            return (List<SubAbsenceTypes>)DataLayer.GetDataLayer.GetObjectList<SubAbsenceTypesDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubAbsenceTypesDTO>();
        }
    }
}
