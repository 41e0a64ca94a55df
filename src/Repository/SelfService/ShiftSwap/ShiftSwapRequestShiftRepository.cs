/*
 * Works with the shifts attached to shift swap requests. It loads them per request or per employee
 * and date, finds requests still waiting for approval, and records an approval or decline. The
 * waiting-approval queries build SQL text by hand and keep each optional placeholder and its bound
 * parameter behind matching conditions. InsertShiftSwapShiftCoverRequest sets SWR_Processing,
 * which both waiting-approval queries filter on, so a handled request stops appearing in them.
 * PutDatesIntoTimes turns shift times into full start and finish moments.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSwapRequestShiftRepository : IShiftSwapRequestShiftRepository
    {
        private static volatile IShiftSwapRequestShiftRepository instance;
        private static object syncRoot = new Object();

        private ShiftSwapRequestShiftRepository()
        {

        }

        public static IShiftSwapRequestShiftRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapRequestShiftRepository();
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

        public List<ShiftSwapRequestShift> GetShiftSwapRequestShift(int SWS_SWR_Id)
        {
            // Passes the request ID to GetObjectList as parameter SWS_SWR_Id and wraps the
            // resulting shift DTOs.
            return DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapRequestShiftDTO>(null, null, null, null, new DataParameter("SWS_SWR_Id", SWS_SWR_Id, DataParameter.ParamDirection.Input)).Wrap();
        }

        public List<ShiftSwapRequestShift> GetShiftsForActiveRequests(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));

            parameters.Add(new DataParameter("ShiftDate", shiftDate, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapRequestShiftDTO>("welrobex_ss_get_Shifts_For_Active_Swap_Cover_Requests", parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Places each input's time of day onto shiftdate, dropping the inputs' own dates and any
        /// milliseconds. When fromtimeIn is later than totimeIn, the finish moves to the next day:
        /// a 22:00 start and 06:00 finish on day D give D 22:00 and D+1 06:00. The test compares
        /// the whole input values, dates included, not just their times.
        /// </summary>
        public void PutDatesIntoTimes(DateTime shiftdate, DateTime fromtimeIn, DateTime totimeIn, out DateTime fromtimeOut, out DateTime totimeOut)
        {
            fromtimeOut = new DateTime(shiftdate.Year, shiftdate.Month, shiftdate.Day, fromtimeIn.Hour, fromtimeIn.Minute, fromtimeIn.Second);
            totimeOut = new DateTime(shiftdate.Year, shiftdate.Month, shiftdate.Day, totimeIn.Hour, totimeIn.Minute, totimeIn.Second);
            if (fromtimeIn > totimeIn)
            {
                totimeOut = totimeOut.AddDays(1);
            }
        }

        public List<ShiftSwapRequestShift> GetShiftSwapShiftCoverRequestRecords(int clocknumber, DateTime shiftdate, string shift)
        {
            // FOR XML PATH('') joins a request's shift codes into one string with a comma after
            // each, so codes A and B give "A,B,".
            var strsql = "SELECT *, CAST((SELECT SWS_Key_WKD_Code+',' FROM Shift_Swap_Request_Shift WHERE SWS_SWR_Id=SWR_Id FOR XML PATH('')) AS VARCHAR(MAX)) AS SWS_Key_WKD_Code_LIST";

            // The inner join to Shift_Swap_Request_Shift yields one row per shift of each request.
            // BETWEEN with the same bound twice acts as an equality test on the date, which is
            // bound as a yyyyMMdd string. Only the newest history row by SWH_Timestamp_Date must
            // say Waiting Approval. Requests referenced by another request's SWR_Request_Swap_Link
            // with an earlier shift date are excluded.
            strsql += @" FROM Shift_Swap_Requests         sr
                                INNER JOIN Shift_Swap_Requests_History sh ON sh.SWH_SWR_Id = sr.SWR_ID
                                INNER JOIN Shift_Swap_Request_Shift ss ON ss.SWS_SWR_Id = sr.SWR_ID
                    WHERE SWR_Clock_No   = " + clocknumber.ToString() +
                @" AND SWR_Shift_Date BETWEEN @dnoshiftdate AND @dnoshiftdate
                    AND SWR_Shift_Date >= CONVERT(date, getdate())
                    AND SWH_Status = 'Waiting Approval' AND SWR_Processing = 0
                    AND SWH_ID IN (SELECT TOP 1 sh2.SWH_ID
                     FROM Shift_Swap_Requests_History sh2
                     WHERE sh2.SWH_SWR_Id = sh.SWH_SWR_Id
                     ORDER BY sh2.SWH_Timestamp_Date DESC)
                    AND NOT EXISTS(SELECT SWR_ID FROM Shift_Swap_Requests sr1 WHERE sr1.SWR_Request_Swap_Link = sr.SWR_Id AND SWR_Shift_Date < CONVERT(date, getdate()))
                    ";
            // A null shift leaves the code filter out, while an empty string still filters. This
            // condition must stay in step with the one that adds the @shift parameter below.
            if (shift != null)
            {
                strsql = strsql +
                     @"AND EXISTS( SELECT ss2.SWS_ID
                                     FROM Shift_Swap_Request_Shift     ss2
                                  WHERE ss2.SWS_SWR_Id    = sr.SWR_ID AND ss2.SWS_Key_WKD_Code   = @shift) ";
            }

            strsql = strsql + @" ORDER BY SWR_Shift_Date ASC";

            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clocknumber", clocknumber, DataParameter.ParamDirection.Input));

            // This parameter supplies the shift date to the SQL text.
            parameters.Add(new DataParameter("dnoshiftdate", shiftdate.ToString("yyyyMMdd"), DataParameter.ParamDirection.Input));

            if (shift != null)
            {
                parameters.Add(new DataParameter("shift", shift, DataParameter.ParamDirection.Input));
            }

            return DataLayer.GetDataLayer.GetObjectListFromSQL<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapRequestShiftDTO>(null, strsql, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Range version of the query above that returns requests rather than shift rows. Shift
        /// rows are joined only when p_includeShifts is true, which repeats each request once per
        /// shift. The code filter is skipped when p_wkdCode is null, empty or whitespace.
        /// </summary>
        public List<ShiftSwapRequest> GetShiftSwapShiftCoverRequestRecords_New(int p_clockNumber, DateTime p_shiftDateFrom, DateTime p_shiftDateTo, bool p_includeShifts = false, string p_wkdCode = "")
        {
            var strsql = "SELECT *, CAST((SELECT SWS_Key_WKD_Code +',' FROM Shift_Swap_Request_Shift WHERE SWS_SWR_Id=SWR_Id FOR XML PATH('')) AS VARCHAR(MAX)) AS SWS_Key_WKD_Code_LIST";

            strsql += @" FROM Shift_Swap_Requests         sr
                                INNER JOIN Shift_Swap_Requests_History sh ON sh.SWH_SWR_Id = sr.SWR_ID ";
            if (p_includeShifts)
            {
                strsql += @"INNER JOIN Shift_Swap_Request_Shift ss ON ss.SWS_SWR_Id = sr.SWR_ID ";
            }

            strsql += @"WHERE SWR_Clock_No   = " + p_clockNumber.ToString() +
                @" AND SWR_Shift_Date BETWEEN @p_shiftDateFrom AND @p_shiftDateTo
                    AND SWR_Shift_Date >= CONVERT(date, getdate())
                    AND SWH_Status = 'Waiting Approval' AND SWR_Processing = 0
                    AND SWH_ID IN (SELECT TOP 1 sh2.SWH_ID
                     FROM Shift_Swap_Requests_History sh2
                     WHERE sh2.SWH_SWR_Id = sh.SWH_SWR_Id
                     ORDER BY sh2.SWH_Timestamp_Date DESC)
                    AND NOT EXISTS(SELECT SWR_ID FROM Shift_Swap_Requests sr1 WHERE sr1.SWR_Request_Swap_Link = sr.SWR_Id AND SWR_Shift_Date < CONVERT(date, getdate()))
                    ";
            // Shares its condition with the parameter added below, so @p_wkdCode is declared only
            // when the SQL uses it.
            if (p_wkdCode != null && p_wkdCode.Trim() != "")
            {
                strsql = strsql +
                     @"AND EXISTS( SELECT ss2.SWS_ID
                                     FROM Shift_Swap_Request_Shift     ss2
                                  WHERE ss2.SWS_SWR_Id    = sr.SWR_ID AND ss2.SWS_Key_WKD_Code   = @p_wkdCode) ";
            }

            strsql = strsql + @" ORDER BY SWR_Shift_Date ASC";

            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clocknumber", p_clockNumber));
            // Both bounds are sent as yyyyMMdd strings; BETWEEN includes both ends, so equal
            // bounds select a single day.
            parameters.Add(new DataParameter("p_shiftDateFrom", p_shiftDateFrom.ToString("yyyyMMdd"), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("p_shiftDateTo", p_shiftDateTo.ToString("yyyyMMdd"), DataParameter.ParamDirection.Input));

            if (p_wkdCode != null && p_wkdCode.Trim() != "")
            {
                parameters.Add(new DataParameter("p_wkdCode", p_wkdCode, DataParameter.ParamDirection.Input));
            }

            return DataLayer.GetDataLayer.GetObjectListFromSQL<iTimeBusinessLayer.Data.Shift_Swap_RequestsDTO>(null, strsql, null, parameters.ToArray()).Wrap();
        }

        public void InsertShiftSwapShiftCoverRequest(int p_SWR_Ids, int p_status, string user)
        {
            var status = "";
            if (p_status == 0)
            {
                status = "Approving";
            }
            else
            {
                status = "Declining";
            }

            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("p_SWR_Ids", p_SWR_Ids, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("p_status", status, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("user", user, DataParameter.ParamDirection.Input));

            var strsql = "INSERT INTO Shift_Swap_Requests_History (SWH_SWR_Id,SWH_Status,SWH_Accepted_By_Clock_No,SWH_Approving_User,SWH_Notes,SWH_Timestamp_Date)";
            // status is spliced into the text but can only be one of the two fixed strings set
            // above; the accepting clock number and the notes carry over from the copied row.
            strsql += "SELECT SWH_SWR_Id,'" + status + "' , SWH_Accepted_By_Clock_No, @user ,SWH_Notes,GetDate() ";
            strsql += "FROM Shift_Swap_Requests_History sh INNER JOIN Shift_Swap_Requests sr ON sr.SWR_ID = sh.SWH_SWR_Id ";
            strsql += "WHERE (SWR_Id IN (" + p_SWR_Ids.ToString() + ") OR SWR_Request_Swap_Link IN (" + p_SWR_Ids.ToString() + ") ) AND " + "SWH_Status = 'Waiting Approval' AND SWH_ID IN (SELECT TOP 1 sh2.SWH_ID FROM Shift_Swap_Requests_History sh2 WHERE sh2.SWH_SWR_Id = sh.SWH_SWR_Id ORDER BY sh2.SWH_Timestamp_Date DESC)";

            DataLayer.GetDataLayer.ExecuteRawQuery(strsql, parameters.ToArray());

            // Runs as a separate statement after the insert and flags the same request-or-linked
            // set, whether or not a history row was copied for it.
            var strupd = "UPDATE Shift_Swap_Requests SET SWR_Processing = 1 WHERE (SWR_Id IN (" + p_SWR_Ids.ToString() + ") OR SWR_Request_Swap_Link IN (" + p_SWR_Ids.ToString() + "))";
            DataLayer.GetDataLayer.ExecuteRawQuery(strupd, parameters.ToArray());
        }
    }
}
