/*
 * Gives access to sub sick paid rows through the shared data layer, using one lazily created
 * repository object that the Instance setter can replace with any ISubSickPaidRepository. All and
 * FromCode return every row or a single row by key. The filtered methods bind named parameters
 * into a WHERE text, sort by SSP_Name and wrap the DTOs into SubSickPaid objects. The name check
 * tells whether another code already uses a name.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SubSickPaidRepository : ISubSickPaidRepository
    {
        private static volatile ISubSickPaidRepository instance;
        private static object syncRoot = new object();

        private SubSickPaidRepository() { }

        public static ISubSickPaidRepository Instance
        {
            get
            {
                // The outer test avoids the lock after creation; the inner one, under syncRoot,
                // keeps two threads that both saw null from each building an object.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SubSickPaidRepository();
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

        public List<SubSickPaid> All()
        {
            // Passes no filter or sort, so all rows come back in the data layer's order.
            return (List<SubSickPaid>)DataLayer.GetDataLayer.GetObjectList<SubSickPaidDTO>().Wrap<SubSickPaidDTO>();
        }

        public SubSickPaid FromCode(int Code)
        {
            // Only the Code parameter is supplied, without filter text; finding the row is left to
            // the data layer before the DTO is wrapped and cast.
            return (SubSickPaid)DataLayer.GetDataLayer.GetObject<SubSickPaidDTO>(
                parameters: new DataParameter("Code", Code)).Wrap<SubSickPaidDTO>();
        }
        /// <summary>
        /// Checks the name of the sub sick paid for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSubSickPaidNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // With code 6 and name Full, row 6 named Full is skipped, but any other row named Full
            // gives a positive count and returns true.
            string sqlFilter = "WHERE SSP_Code <> @code AND SSP_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SubSickPaidDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        public List<SubSickPaid> GetListSubSickPaidForCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Selects the sub rows of one parent through SSP_SKP_Code, in alphabetical order of
            // SSP_Name.
            string sqlFilter = "WHERE SSP_SKP_Code = @code " +
                "ORDER BY SSP_Name ASC";
            return (List<SubSickPaid>)DataLayer.GetDataLayer.GetObjectList<SubSickPaidDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubSickPaidDTO>();
        }
        public List<SubSickPaid> GetListSubSickPaidForSSPCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // Filters on the row's own SSP_Code rather than the parent code, still returning a
            // list.
            string sqlFilter = "WHERE SSP_Code = @code " +
                "ORDER BY SSP_Name ASC";
            return (List<SubSickPaid>)DataLayer.GetDataLayer.GetObjectList<SubSickPaidDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubSickPaidDTO>();
        }
    }
}
