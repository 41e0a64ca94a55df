using System;
using System.Collections.Generic;
using welrobex.Common.Data;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton wrapper that runs the shift-record update stored procedure for one employee,
    /// shift date and shift code.
    /// </summary>
    public sealed class welrobex_itime_MS_UpdateShiftRecordsRepository : Iisys_itime_MS_UpdateShiftRecordsRepository
    {
        private static readonly object syncRoot = new Object();
        private static volatile Iisys_itime_MS_UpdateShiftRecordsRepository instance;

        private welrobex_itime_MS_UpdateShiftRecordsRepository() { }

        #region Singleton instance
        /// <summary>
        /// Property to retreive the singleton object
        /// </summary>
        public static Iisys_itime_MS_UpdateShiftRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new welrobex_itime_MS_UpdateShiftRecordsRepository();
                        }
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// An empty shiftCode is passed through as is; the procedure then works on all the
        /// employee's shifts of that date.
        /// </summary>
        public void UpdateShiftRecordsMS(int clockNo, DateTime shiftDate, string shiftCode)
        {

            List<DataParameter> cParams = new List<DataParameter>();
            cParams.Add(new DataParameter("ClockNo", (object)clockNo, DataParameter.ParamDirection.Input));
            cParams.Add(new DataParameter("ShiftDate", (object)shiftDate, DataParameter.ParamDirection.Input));
            cParams.Add(new DataParameter("ShiftCode", (object)shiftCode, DataParameter.ParamDirection.Input));

            DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_itime_MS_UpdateShiftRecords", cParams.ToArray());

        }

    }
}
