/*
 * Checks and lists check call types through the shared data layer, using the same lock-guarded
 * lazy single instance as the other repositories. The code check goes through a Check_Call_Type
 * business object, while the name check and the full list query the DTO table directly.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Check_Call_TypeRepository : ICheck_Call_TypeRepository
    {
        #region Singleton Implementation
        private static volatile ICheck_Call_TypeRepository instance;
        private static object syncRoot = new Object();
        public static ICheck_Call_TypeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Check_Call_TypeRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }
        #endregion

        private Check_Call_TypeRepository()
        {
        }

        public bool CheckCheck_Call_TypeCodeExists(string code)
        {
            // Builds a Check_Call_Type keyed by the code and reports whether it loaded data; the
            // lookup itself is done by that class.
            return new Check_Call_Type(code).HasData();
        }

        public bool CheckCheck_Call_TypeNameExists(string code, string name)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            objParameterList.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // Excluding the type's own code lets a record keep its description when edited. For
            // example, checking code 'A' with a description already held by 'B' gives a count of 1
            // and true.
            string strWhereClause = "WHERE CCT_Code <> @code AND CCT_Description = @name";

            int rowCount = DataLayer.GetDataLayer.GetCount<Check_Call_TypeDTO>(null, strWhereClause, null, objParameterList.ToArray());
            if (rowCount != 0) return true;

            return false;
        }


        public List<Check_Call_Type> GetListAllCheck_Call_Type()
        {
            string strOrderBy = "ORDER BY CCT_Description ASC";

            // The ORDER BY text is passed in the same argument slot other methods use for WHERE
            // clauses; with no parameters, every type comes back sorted by description.
            return DataLayer.GetDataLayer.GetObjectList<Check_Call_TypeDTO>
                (null, null, strOrderBy, null, new DataParameter[] { }).Wrap();
        }

    }
}
