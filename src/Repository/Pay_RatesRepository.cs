/*
 * Looks up pay rates: it checks for codes and descriptions already in use, lists all rates or
 * those of one site, and finds the rate recorded on a slot record. Each query goes through the
 * data layer's count, list or join calls with its values bound as parameters. List results are
 * cast to business-object lists after Wrap. The repository is a lazily created shared instance
 * that callers may replace.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    // Sealed MEANS CANNOT INHERIT FROM IT.
    public sealed class Pay_RatesRepository : IPay_RatesRepository
    {
        #region PROPERTIES AND VARIABLES

        // Lazy loading singleton
        private static volatile IPay_RatesRepository instance;
        private static object syncRoot = new Object();

        #endregion

        #region CONSTRUCTORS
        private Pay_RatesRepository()
        {
        }
        #endregion

        #region METHODS

        public static IPay_RatesRepository Instance
        {
            get
            {
                // The first check avoids the lock once an instance exists, and the second, inside
                // the lock, stops two threads from both constructing one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Pay_RatesRepository();
                    }
                }
                return instance;
            }
            // Setting the instance replaces it for all later callers without taking the lock.
            set
            {
                instance = value;
            }
        }

        public bool CheckPay_RatesCodeExists(string code)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("code", code));

            string whereClause = "WHERE PRA_Code = @code";

            // Any count above zero means the code is in use, so several rows with the same code
            // still give true.
            return GetDataLayer.GetCount<Pay_RatesDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }

        /// <summary>
        /// True when a rate with another code already has this description.
        /// </summary>
        public bool CheckPay_RatesNameExists(string code, string name)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("code", code));
            searchArgs.Add(new DataParameter("name", name));

            // The <> test skips the rate being edited: with code A1 and name Day, row A1 'Day' is
            // ignored but row B2 'Day' makes the result true.
            string whereClause = "WHERE PRA_Code <> @code AND PRA_Description = @name";

            return GetDataLayer.GetCount<Pay_RatesDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }

        public List<Pay_Rates> GetListAllPay_Rates()
        {
            // The rates come back sorted by code, not by description.
            string orderClause = "ORDER BY PRA_Code ASC";

            var list = GetDataLayer.GetObjectList<Pay_RatesDTO>(null, null, orderClause, null);

            return (List<Pay_Rates>)list.Wrap();
        }

        /// <summary>
        /// Rates linked to the site through Site_Pay_Rates.
        /// </summary>
        public List<Pay_Rates> GetListAllPay_RatesForSiteCode(string siteCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("siteCode", siteCode));

            List<JoinParameters> joinList = new List<JoinParameters>();
            joinList.Add(new JoinParameters(
                    "Pay_Rates",
                    "PRA_Id",
                    "Site_Pay_Rates",
                    "SPR_PRA_Id",
                    JoinParameters.JoinType.InnerJoin));

            // The ORDER BY rides at the end of the WHERE text. Because of the inner join, a rate
            // linked to the site twice would appear twice, and a rate with no link to the site
            // never appears.
            string whereClause = "WHERE SPR_SIT_Code = @siteCode ORDER BY PRA_Code ASC";
            var list = GetDataLayer.GetObjectListJoin<Pay_RatesDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

            return (List<Pay_Rates>)list.Wrap();
        }

        /// <summary>
        /// The rate of the latest slot record (highest SLR_Id) for the clock number, shift date and
        /// shift code; null when there is none.
        /// </summary>
        public Pay_Rates GetPay_RateForSlot(int ClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", ClockNumber));
            // ShiftDate.Date drops the time, so a value of 14:30 on a day is sent as midnight of
            // that day to compare with SLR_SHR_Shift_Date.
            dataParameters.Add(new DataParameter("shiftDate", ShiftDate.Date));
            dataParameters.Add(new DataParameter("shiftCode", ShiftCode));

            List<JoinParameters> joinList = new List<JoinParameters>();
            joinList.Add(new JoinParameters(
                    "Pay_Rates",
                    "PRA_Id",
                    "Slot_Records",
                    "SLR_PRA_Id",
                    JoinParameters.JoinType.InnerJoin));

            // Sorting by SLR_Id descending puts the newest slot record first, so the single joined
            // row read back carries that record's rate.
            string whereClause = "WHERE SLR_SHR_Clock_No = @clockNo AND SLR_SHR_Shift_Date = @shiftDate" +
                " AND SLR_SHR_WKD_Code = @shiftCode ORDER BY SLR_Id DESC";
            var item = GetDataLayer.GetObjectJoin<Pay_RatesDTO>(null, null, joinList, whereClause, null, dataParameters.ToArray());

            return item.Wrap<Pay_Rates, Pay_RatesDTO>();
        }

        #endregion
    }
}
