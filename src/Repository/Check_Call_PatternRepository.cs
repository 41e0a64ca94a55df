/*
 * Checks whether a check-call pattern description is already in use, and lists all patterns by
 * description. It works through the shared DataLayer and a lazily created
 * ICheck_Call_PatternRepository instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Logging;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Check_Call_PatternRepository : ICheck_Call_PatternRepository
    {
        static volatile ICheck_Call_PatternRepository instance;
        static object syncRoot = new Object();

        private Check_Call_PatternRepository() { }

        public static ICheck_Call_PatternRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Check_Call_PatternRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }


        public bool CheckCheck_Call_PatternNameExists(int id, string name)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("id", (object)id, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("name", (object)name, DataParameter.ParamDirection.Input));
            // Uniqueness is checked on CCP_Description, and the pattern's own id is excluded. For
            // example, id 3 described as "Nightly" and checked as (3, "Nightly") counts nothing,
            // while a pattern with id 8 and the same description would make the result true.
            whereStr = "WHERE CCP_Id <> @id AND CCP_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<Check_Call_PatternDTO>(null, whereStr, null, paraList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public List<Check_Call_Pattern> GetListAllCheck_Call_Pattern()
        {
            string whereStr;
            // The fragment is only an ORDER BY with no WHERE, so every pattern is returned, sorted
            // by description.
            whereStr = "ORDER BY CCP_Description ASC";
            return DataLayer.GetDataLayer.GetObjectList<Check_Call_PatternDTO>(null, null, whereStr, null).Wrap();
        }
    }
}
