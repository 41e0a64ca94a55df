/*
 * Gives access to sub absence paid rows through the shared data layer, using one lazily created
 * repository object that the Instance setter may replace with any ISubAbsencePaidRepository. All
 * and FromCode return every row or one row by key. The filtered methods build a parameterised
 * WHERE text, sort by SAP_Name and wrap the data layer's DTOs into SubAbsencePaid business
 * objects. The name check reports whether another code already holds a name.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SubAbsencePaidRepository : ISubAbsencePaidRepository
    {
        private static volatile ISubAbsencePaidRepository instance;
        private static object syncRoot = new object();

        private SubAbsencePaidRepository() { }

        public static ISubAbsencePaidRepository Instance
        {
            get
            {
                // The outer test skips the lock once the object exists; the inner one, under
                // syncRoot, stops two racing threads from both constructing it.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SubAbsencePaidRepository();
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

        public List<SubAbsencePaid> All()
        {
            // No filter or sort is passed here, so the rows come back in whatever order the data
            // layer returns them.
            return (List<SubAbsencePaid>)DataLayer.GetDataLayer.GetObjectList<SubAbsencePaidDTO>().Wrap<SubAbsencePaidDTO>();
        }

        public SubAbsencePaid FromCode(int Code)
        {
            // Only a parameter named Code is passed, with no filter text; matching it to a row
            // happens inside the data layer.
            return (SubAbsencePaid)DataLayer.GetDataLayer.GetObject<SubAbsencePaidDTO>(
                parameters: new DataParameter("Code", Code)).Wrap<SubAbsencePaidDTO>();
        }
        /// <summary>
        /// Checks the name of the sub absence paid for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSubAbsencePaidNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // With code 4 and name Annual, row 4 named Annual is skipped, and any other row named
            // Annual makes the count positive and the result true.
            string sqlFilter = "WHERE SAP_Code <> @code AND SAP_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SubAbsencePaidDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        public List<SubAbsencePaid> GetListSubAbsencePaidForCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            string sqlFilter = "WHERE SAP_ABP_Code = @code " +
                "ORDER BY SAP_Name ASC";
            return (List<SubAbsencePaid>)DataLayer.GetDataLayer.GetObjectList<SubAbsencePaidDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubAbsencePaidDTO>();
        }
        public List<SubAbsencePaid> GetListSubAbsencePaidForSAP_Code(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Filters on the row's own SAP_Code rather than the parent SAP_ABP_Code used above,
            // yet it still returns a list.
            string sqlFilter = "WHERE SAP_Code = @code " +
                "ORDER BY SAP_Name ASC";
            return (List<SubAbsencePaid>)DataLayer.GetDataLayer.GetObjectList<SubAbsencePaidDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubAbsencePaidDTO>();
        }
    }
}
