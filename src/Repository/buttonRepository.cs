/*
 * Handles buttons scoped to a cost centre: it checks whether a button code is already taken within
 * one cost centre and lists that centre's buttons by code. It works through the shared DataLayer
 * and a lazily created IbuttonRepository instance.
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
    public sealed class buttonRepository : IbuttonRepository
    {
        static volatile IbuttonRepository instance;
        static object syncRoot = new Object();

        private buttonRepository() { }

        public static IbuttonRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new buttonRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }


        public bool CheckButtonCodeExists(string key, string costCentreCode, string buttonCode)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("costCentreCode", (object)costCentreCode, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("buttonCode", (object)buttonCode, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("key", (object)key, DataParameter.ParamDirection.Input));
            // The row whose BUT_Code equals key is excluded, so a code counts as taken only when
            // another button in the same cost centre has it. With key "A1" and buttonCode "A1",
            // the two code tests can never both hold, so the result is false. With key "A1" and
            // buttonCode "B2", where B2 exists in that centre, the result is true.
            whereStr = "WHERE BUT_CC_Code = @costCentreCode AND BUT_Code <> @key AND BUT_Code = @buttonCode";
            if (DataLayer.GetDataLayer.GetCount<ButtonDTO>(null, whereStr, null, paraList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public List<button> GetListAllButtonForCostCentre(string costCentreCode)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("costCentreCode", (object)costCentreCode, DataParameter.ParamDirection.Input));
            // Only the given cost centre's buttons are returned, sorted by BUT_Code; buttons with
            // the same code under another centre do not appear.
            whereStr = "WHERE BUT_CC_Code = @costCentreCode ORDER BY BUT_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<ButtonDTO>(null, null, whereStr, null, paraList.ToArray()).Wrap();
        }
    }
}
