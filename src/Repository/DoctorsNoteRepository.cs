/*
 * Deletes doctors' notes and checks whether one exists, matching on clock number and the day of a
 * shift date, through a singleton instance that callers may replace. Both methods build the same
 * parameters and WHERE clause, so a check and a delete for the same arguments see the same rows.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for doctors' notes held against a clock number and shift date
    /// </summary>
    public sealed class DoctorsNoteRepository : IDoctorsNoteRepository
    {
        private static volatile IDoctorsNoteRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private DoctorsNoteRepository() { }
        public static IDoctorsNoteRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null check inside the lock keeps two threads that both saw
                        // null from each creating an instance.
                        if (instance == null)
                            instance = new DoctorsNoteRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        public void DeleteForClockNoAndShiftDate(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            // Date drops the time of day, so 14:30 on a day is sent as midnight of that day, and
            // only rows whose DON_Shift_Date equals that value match.
            dataParameters.Add(new DataParameter("shiftDate", shiftDate.Date));

            string whereClause = "WHERE DON_Clock_No = @clockNo AND DON_Shift_Date = @shiftDate";

            // Every note matching both values is deleted, whether there are none, one or several.
            GetDataLayer.DeleteObject<DoctorsNoteDTO>(null, null, null, whereClause, null, dataParameters.ToArray());
        }

        public bool CheckDoctorsNoteExists(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            dataParameters.Add(new DataParameter("shiftDate", shiftDate.Date));

            string whereClause = "WHERE DON_Clock_No = @clockNo AND DON_Shift_Date = @shiftDate";

            // Any count above zero counts as existing, so duplicate notes still give true.
            return GetDataLayer.GetCount<DoctorsNoteDTO>(null, whereClause, null, dataParameters.ToArray()) > 0;
        }
    }
}
