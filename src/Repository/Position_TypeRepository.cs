using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for position types, keyed by code and named by PTY_Description.
    /// </summary>
    public sealed class Position_TypeRepository : IPosition_TypeRepository
    {
        private static volatile IPosition_TypeRepository instance;
        private static object syncRoot = new Object();
        private Position_TypeRepository() { }
        public static IPosition_TypeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Position_TypeRepository();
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
        /// Exact match on the code; true if any row already has it.
        /// </summary>
        public bool CheckPosition_TypeCodeExists(string code)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            string sqlWhere = "WHERE PTY_Code = @code";
            if (DataLayer.GetDataLayer.GetCount<Position_TypeDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when a type other than the one with this code already has the description, so a
        /// type saved under its own name passes.
        /// </summary>
        public bool CheckPosition_TypeNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            string sqlWhere = "WHERE PTY_Code <> @code AND PTY_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<Position_TypeDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every position type, sorted by description.
        /// </summary>
        public List<Position_Type> GetListAllPosition_Type()
        {
            string sqlOrderBy = "ORDER BY PTY_Description ASC";
            return DataLayer.GetDataLayer.GetObjectList<Position_TypeDTO>(null, null, sqlOrderBy).Wrap();
        }
    }
}
