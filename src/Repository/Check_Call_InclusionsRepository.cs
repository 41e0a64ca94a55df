/*
 * Maintains the inclusion rows that link a temporal expression id (CCI_CTE_Id) to a type and a
 * code (CCI_ABR_Type, CCI_ABR_Code), behind a lazily created instance. Rows can be listed by type
 * and expression, removed for a whole expression, or added one at a time. Each method is a
 * separate call that passes no transaction, so a caller who rebuilds an expression's set must
 * delete and then add in separate steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Logging;
using System.Data;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Check_Call_InclusionsRepository : ICheck_Call_InclusionsRepository
    {
        static volatile ICheck_Call_InclusionsRepository instance;
        static object syncRoot = new Object();

        private Check_Call_InclusionsRepository() { }

        public static ICheck_Call_InclusionsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Check_Call_InclusionsRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }


        public List<Check_Call_Inclusions> GetListForTypeAndTemporalExpression(string type, int temporalExpression)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("type", (object)type, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("temporalExpression", (object)temporalExpression, DataParameter.ParamDirection.Input));
            // Both conditions must hold: for expression 4 and type "X", only rows of type "X" that
            // are linked to expression 4 are returned.
            whereStr = "WHERE CCI_ABR_Type = @type AND CCI_CTE_Id = @temporalExpression";
            return DataLayer.GetDataLayer.GetObjectList<Check_Call_InclusionsDTO>(null, null, whereStr, null, paraList.ToArray()).Wrap();
        }

        public void DeleteByTemporalExpression(int temporalExpression)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("temporalExpression", (object)temporalExpression, DataParameter.ParamDirection.Input));
            // Every row for this expression is deleted, whatever its type, while rows for other
            // expressions stay.
            whereStr = "WHERE CCI_CTE_Id = @temporalExpression";
            DataLayer.GetDataLayer.DeleteObject<Check_Call_InclusionsDTO>(null, (IDbTransaction)null, null, whereStr, null, paraList.ToArray());
        }

        public void Add(int temporalExpression, string type, int code)
        {
            Check_Call_Inclusions newItem;

            newItem = new Check_Call_Inclusions();

            newItem.data.CCI_CTE_Id = temporalExpression;
            newItem.data.CCI_ABR_Type = type;
            newItem.data.CCI_ABR_Code = code;
            // Add does not look for an existing row with the same values before saving the new
            // one.
            newItem.data.Save(null, (System.Data.IDbTransaction)null);
        }
    }
}
