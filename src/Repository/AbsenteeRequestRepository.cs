/*
 * Reads and deletes absentee request rows for one clock number, passing SQL criteria and named
 * parameters to the shared DataLayer and turning the returned DTO lists into
 * Business.AbsenteeRequest objects through Wrap. Callers share one repository object, created on
 * first use by the Instance property. Most lookups cut the time off their date arguments before
 * querying, so a date range covers whole days. CheckAbsenteeRequestAlreadyExist builds on
 * FromClockNumberForDates and applies its period rules in memory.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AbsenteeRequestRepository : IAbsenteeRequestRepository
    {
        private AbsenteeRequestRepository() { }

        private static object syncRoot = new Object();
        /// <summary>
        /// The field is volatile so that the second null check in Instance sees an instance fully
        /// written by another thread.
        /// </summary>
        private static volatile IAbsenteeRequestRepository instance;

        public static IAbsenteeRequestRepository Instance
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once the instance
                // exists, and the locked retest stops two threads that both saw null from each
                // building one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AbsenteeRequestRepository();
                    }
                }

                return instance;
            }
            // The setter swaps the shared instance for every later caller and does not take
            // syncRoot.
            set { instance = value; }
        }

        /// <summary>
        /// Both bounds are cut to midnight, and BETWEEN includes both ends. A FromDate of 5 March
        /// 14:30 and a ToDate of 7 March 09:00 become 5 March 00:00 and 7 March 00:00. Results are
        /// sorted by date, then type, both codes and period.
        /// </summary>
        public List<Business.AbsenteeRequest> FromClockNumberForDates(int ClockNo, DateTime FromDate, DateTime ToDate)
        {
            return ExtensionMethods.Wrap(DataLayer.GetDataLayer.GetObjectList<AbsenteeRequestDTO>(null, null, "WHERE ABQ_Clock_No = @ClockNo and ABQ_Shift_Date BETWEEN @FromDate AND @ToDate ORDER BY ABQ_Shift_Date,ABQ_Type,ABQ_Code,ABQ_Code2,ABQ_Period",
                null,
                 new DataParameter("ClockNo", ClockNo, DataParameter.ParamDirection.Input),
                 new DataParameter("FromDate", new DateTime(FromDate.Year, FromDate.Month, FromDate.Day), DataParameter.ParamDirection.Input),
                 new DataParameter("ToDate", new DateTime(ToDate.Year, ToDate.Month, ToDate.Day), DataParameter.ParamDirection.Input)
                ));
        }

        /// <summary>
        /// ShiftDate is cut to midnight, and all eight columns must match exactly. Every matching
        /// row comes back in the list, so repeated rows with the same key are all returned.
        /// </summary>
        public List<Business.AbsenteeRequest> FromKey(int ClockNo, DateTime ShiftDate, string Type, int Code, int Code2, char Period, char flag, float days)
        {
            return ExtensionMethods.Wrap(DataLayer.GetDataLayer.GetObjectList<AbsenteeRequestDTO>(null, null, @"WHERE ABQ_Clock_No = @ClockNo and ABQ_Shift_Date = @ShiftDate AND ABQ_Type = @Type AND ABQ_Code = @Code AND ABQ_Code2 = @Code2 AND ABQ_Period = @Period AND ABQ_Flag = @Flag AND ABQ_Days = @Days",
                null,
                new DataParameter("ClockNo", ClockNo, DataParameter.ParamDirection.Input),
                new DataParameter("ShiftDate", new DateTime(ShiftDate.Year, ShiftDate.Month, ShiftDate.Day), DataParameter.ParamDirection.Input),
                new DataParameter("Type", Type, DataParameter.ParamDirection.Input),
                new DataParameter("Code", Code, DataParameter.ParamDirection.Input),
                new DataParameter("Code2", Code2, DataParameter.ParamDirection.Input),
                new DataParameter("Period", Period, DataParameter.ParamDirection.Input),
                new DataParameter("Flag", flag, DataParameter.ParamDirection.Input),
                new DataParameter("Days", days, DataParameter.ParamDirection.Input)
                ));
        }

        /// <summary>
        /// Looks up a single row by ABQ_Id; the GetObject result is wrapped and cast to one
        /// Business.AbsenteeRequest.
        /// </summary>
        public Business.AbsenteeRequest FromKey(int id)
        {
            return (Business.AbsenteeRequest)DataLayer.GetDataLayer.GetObject<AbsenteeRequestDTO>(null, null, null, "WHERE ABQ_Id = @Id", null, new DataParameter("Id", id, DataParameter.ParamDirection.Input)).Wrap();
        }

        /// <summary>
        /// Decides from one day's rows whether a request for the given period would clash. A 'C'
        /// request never clashes, and rows with period 'C' are ignored. Without saveDuplicateCheck,
        /// any remaining row with period 'D' or with the same period is a clash. With it, a row
        /// clashes only when it has the same period and a non-null WKD code equal to wkdCode.
        /// Example: a request for 'A' on a day holding rows 'C' and 'D' gives true normally, but
        /// false with saveDuplicateCheck.
        /// </summary>
        public bool CheckAbsenteeRequestAlreadyExist(int clockNo, DateTime shiftDate, char period, bool saveDuplicateCheck = false, string wkdCode = null)
        {
            List<Business.AbsenteeRequest> absenteeRequestList = FromClockNumberForDates(clockNo, shiftDate, shiftDate);
            dynamic filteredRequestList;

            // An empty day or a 'C' request ends here, before any filtering.
            if (absenteeRequestList.Count == 0 || period == 'C')
                return false;

            filteredRequestList = absenteeRequestList.Where(x => x.data.ABQ_Period.Equals('C') == false);

            foreach (Business.AbsenteeRequest tmpES in filteredRequestList)
            {
                if (!saveDuplicateCheck)
                {
                    if (tmpES.data.ABQ_Period.Equals('D'))
                        return true;
                }

                if (!saveDuplicateCheck && tmpES.data.ABQ_Period.Equals(period))
                    return true;
                else if (tmpES.data.ABQ_Period.Equals(period) && tmpES.data.ABQ_WKD_Code != null && tmpES.data.ABQ_WKD_Code.Equals(wkdCode))
                    return true;
            }

            return false;
        }
        public List<Business.AbsenteeRequest> GetList(string criteria, params DataParameter[] parameters)
        {
            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRequestDTO>(null, null, criteria, null, parameters).Wrap();
        }

        /// <summary>
        /// ShiftDate goes to the stored procedure as given; its time is not cut off as it is in the
        /// query methods.
        /// </summary>
        public void welrobex_ss__AbsenteeRequest_DELETE_ByClockNoAndShiftDate(int ClockNo, DateTime ShiftDate)
        {
            DataLayer.GetDataLayer.ExecuteStoredProcedure(
"welrobex_ss__AbsenteeRequest_DELETE_ByClockNoAndShiftDate",
new DataParameter("@ClockNo", ClockNo, DataParameter.ParamDirection.Input),
new DataParameter("@ShiftDate", ShiftDate, DataParameter.ParamDirection.Input)
);
        }

        public List<Business.AbsenteeRequest> GetListForMultipleDates(int clockNumber, List<DateTime> dates)
        {
            // An empty list returns at once, because "IN ()" would not be valid SQL.
            if (dates.Count == 0)
            {
                return new List<Business.AbsenteeRequest>();
            }
            var dateRequestList = new List<DataParameter>();
            dateRequestList.Add(new DataParameter("clockNumber", clockNumber));
            var criteria = " WHERE ABQ_Clock_No = @clockNumber AND ABQ_Shift_Date IN (";

            for (int i = 0; i < dates.Count; i++)
            {
                dateRequestList.Add(new DataParameter("shiftDate" + i, dates[i].Date));
                // The last date closes the bracket; each earlier date adds a comma separator.
                if (i + 1 == dates.Count)
                {
                    criteria = criteria + "@shiftDate" + i + ")";
                }
                else
                {
                    criteria = criteria + "@shiftDate" + i + ", ";
                }
            }

            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRequestDTO>(null, null, criteria, null,  dateRequestList.ToArray()).Wrap();

        }

        public void DeleteAbsenteeRequestByAriId(int ARId)
        {
            var absenteeRequestId = new List<DataParameter>();
            absenteeRequestId.Add(new DataParameter("@ARId", ARId));
            // Deletes a single row by its ABQ_Id with a raw statement rather than through the DTO
            // layer.
            var selectQueryDelAR = "DELETE FROM [Absentee Request] WHERE ABQ_Id = @ARId";
            DataLayer.GetDataLayer.ExecuteRawQuery(selectQueryDelAR, absenteeRequestId.ToArray());        
        }

        public List<Business.AbsenteeRequest> FromClockNumberDatesWkd_code(int ClockNo, DateTime FromDate, DateTime ToDate, string WKD_Code)
        {
            // Only the empty string skips the WKD filter; a null WKD_Code takes the second branch
            // and is sent as the parameter. Neither query sorts its results.
            if (WKD_Code=="")
                return ExtensionMethods.Wrap(DataLayer.GetDataLayer.GetObjectList<AbsenteeRequestDTO>(null, null, "WHERE ABQ_Clock_No = @ClockNo and ABQ_Shift_Date BETWEEN @FromDate AND @ToDate ",
                null,
                 new DataParameter("ClockNo", ClockNo, DataParameter.ParamDirection.Input),
                 new DataParameter("FromDate", new DateTime(FromDate.Year, FromDate.Month, FromDate.Day), DataParameter.ParamDirection.Input),
                 new DataParameter("ToDate", new DateTime(ToDate.Year, ToDate.Month, ToDate.Day), DataParameter.ParamDirection.Input)
                ));
            else
                return ExtensionMethods.Wrap(DataLayer.GetDataLayer.GetObjectList<AbsenteeRequestDTO>(null, null, "WHERE ABQ_Clock_No = @ClockNo and ABQ_Shift_Date BETWEEN @FromDate AND @ToDate AND ABQ_WKD_Code =@WKD_Code",
                null,
                 new DataParameter("ClockNo", ClockNo, DataParameter.ParamDirection.Input),
                 new DataParameter("FromDate", new DateTime(FromDate.Year, FromDate.Month, FromDate.Day), DataParameter.ParamDirection.Input),
                 new DataParameter("ToDate", new DateTime(ToDate.Year, ToDate.Month, ToDate.Day), DataParameter.ParamDirection.Input),
                 new DataParameter("WKD_Code", WKD_Code, DataParameter.ParamDirection.Input)
                ));
        }

        /// <summary>
        /// Counts the rows for the clock number on the exact ShiftDate, time included, and reports
        /// whether there are any.
        /// </summary>
        public bool CheckAbsenteeRequestExists(int ClockNo, DateTime ShiftDate)
        {
            var absenteeRequestParams = new List<DataParameter>();
            absenteeRequestParams.Add(new DataParameter("@ClockNo", ClockNo));
            absenteeRequestParams.Add(new DataParameter("@ShiftDate", ShiftDate));
            var selectQueryAbsenteeRequest = "WHERE ABQ_Clock_No = @ClockNo and ABQ_Shift_Date=@ShiftDate";

            if (DataLayer.GetDataLayer.GetCount<AbsenteeRequestDTO>(null, selectQueryAbsenteeRequest, null, absenteeRequestParams.ToArray()) != 0)
                return true;
            return false;
        }
    }
}
