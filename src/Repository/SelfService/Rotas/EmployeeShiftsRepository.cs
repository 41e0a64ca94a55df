/*
 * Fetches an employee's rota shift sets and related RSA2 rows through stored procedures, and makes
 * sure a day has its daily and shift records. CheckEmployeeShiftSet asks DailyRecordsRepository
 * and Shift_RecordsRepository whether records already exist for the day. If either is missing, it
 * reads the day's shift set with ForClockNumberBetweenDates and creates what is missing. For shift
 * sets whose source is "2-RSA", it calls GetRSA2WkdSequence to order the shift codes by effective
 * start time, which picks the daily record's shift code and each shift's pattern sequence, and it
 * also updates slot records. The remaining methods are thin stored-procedure wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using FluentValidation;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Helper;
using System.Web;
using Microsoft.Win32;

namespace iTimeBusinessLayer.Repository.SelfService.Rotas
{
    public sealed class EmployeeShiftsRepository : IEmployeeShiftsRepository
    {
        private static volatile IEmployeeShiftsRepository instance;
        private static object syncRoot = new Object();

        #region Singlton
        private EmployeeShiftsRepository()
        {
        }

        /// <summary>
        /// The first read builds the single instance under the lock, checking for null again inside
        /// so that concurrent first reads create only one. The setter overwrites it directly.
        /// </summary>
        public static IEmployeeShiftsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EmployeeShiftsRepository();
                        }
                    }
                }

                return instance;
            }
            set {
                instance = value;
            }
        }
        #endregion


        public List<EmployeeShifts> ForClockNumberBetweenDates(int ClockNo, DateTime DateFrom, DateTime DateTo)
        {
            // Dates are truncated to midnight so the procedure receives whole days whatever time
            // is passed in.
            DateFrom = DateFrom.Date;
            DateTo = DateTo.Date;

            return GetDataLayer.GetListUsingStoredProcedure<EmployeeShiftsDTO>(
                "welrobex_itime_GetEmployeeShiftSet",
                new DataParameter("@ClockNo", ClockNo),
                new DataParameter("@StartDate", DateFrom),
                new DataParameter("@FinishDate", DateTo)).Wrap();
        }

        /// <summary>
        /// Takes the same parameters and applies the same truncation as ForClockNumberBetweenDates,
        /// but calls a different stored procedure and maps to the same DTO.
        /// </summary>
        public List<EmployeeShifts> ForClockNumberShiftBetweenDates(int ClockNo, DateTime DateFrom, DateTime DateTo)
        {
            DateFrom = DateFrom.Date;
            DateTo = DateTo.Date;

            return GetDataLayer.GetListUsingStoredProcedure<EmployeeShiftsDTO>(
                "welrobex_itime_SSCheckEmployeeShiftSet",
                new DataParameter("@ClockNo", ClockNo),
                new DataParameter("@StartDate", DateFrom),
                new DataParameter("@FinishDate", DateTo)).Wrap();
        }

        /// <summary>
        /// Creates any missing daily record and shift records for one clock number on one day from
        /// that day's shift set. If both already exist, or the shift set is null or empty, nothing
        /// is written.
        /// </summary>
        public void CheckEmployeeShiftSet(int clockNo, DateTime shiftDate)
        {
            // '\0' marks the assignment type as not yet read. The first shift-set row sets it,
            // together with source and shiftCode.
            char dayAssignmentType = '\0';
            string source = "";
            string shiftCode = "";
            int shiftPattSeq = 0;

            // Get Daily Records
            var dailyRecords = DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(clockNo, shiftDate, shiftDate);
            // A record is created only when the repository returns none for that day. Each flag
            // also gates its own creation in the loop below.
            bool createDailyRecord = (dailyRecords.Count == 0);

            var shiftRecords = Shift_RecordsRepository.Instance.GetShiftRecords(clockNo, shiftDate, shiftDate);
            bool createShiftRecord = (shiftRecords.Count == 0);

            if (createDailyRecord || createShiftRecord)
            {
                List<EmployeeShifts> employeeShiftSet = ForClockNumberBetweenDates(clockNo, shiftDate, shiftDate);
                if (employeeShiftSet != null && employeeShiftSet.Count > 0)
                {
                    foreach (var shiftSetRow in employeeShiftSet)
                    {
                        // source and shiftCode come only from the first row. If any later row's
                        // assignment type differs from the current value, the day becomes split
                        // ('S'): rows W, W, R give 'S', while W, W stay W.
                        if (dayAssignmentType == '\0')
                        {
                            dayAssignmentType = shiftSetRow.data.Day_Assignment_Type;
                            source = shiftSetRow.data.Source;                            
                            shiftCode = shiftSetRow.data.Shift_Code;
                        }
                        else
                        {
                            if (dayAssignmentType != shiftSetRow.data.Day_Assignment_Type)
                            {
                                // Current day assignment type is not the same. Must be split.
                                dayAssignmentType = 'S';
                            }
                        }
                    }

                    var sequences = new List<string>();
                    // For 2-RSA sources the daily record uses the shift with the earliest
                    // effective start time. If the sequence comes back empty, the first row's code
                    // is kept.
                    if (source == "2-RSA")
                    {
                        sequences = GetRSA2WkdSequence(employeeShiftSet);
                        if (sequences != null && sequences.Count > 0)
                        {
                            shiftCode = sequences[0];
                        }
                    }

                    foreach (var shiftSetRow in employeeShiftSet)
                    {
                        // The daily record is written at most once, for the first row whose code
                        // equals shiftCode. Clearing the flag stops duplicates when several rows
                        // share that code. If no row matches, no daily record is written.
                        if (createDailyRecord && 
                            shiftSetRow.data.Shift_Code == shiftCode)
                        {
                            DailyRecordsRepository.Instance.CreateDailyRecord(
                                clockNo,
                                shiftDate,
                                shiftCode,
                                shiftSetRow.data.Day_OT_Group_Code,
                                dayAssignmentType.ToString(),
                                null,
                                shiftDate.GetWeekOfYearDefault());

                            createDailyRecord = false;
                        }

                        // Create shift for the day
                        if (createShiftRecord)
                        {
                            // With a sequence, the pattern number is the 1-based position of the
                            // row's code in it; for example, sequence B, A gives row A 2 and row B
                            // 1. Duplicate codes share their first position, and a code absent
                            // from the sequence keeps the previous number. Without a sequence,
                            // rows are numbered 1, 2, 3 in the order the procedure returned them.
                            if (sequences != null && sequences.Count > 0)
                            {
                                for (int i = 0; i < sequences.Count; i++)
                                {
                                    if (sequences[i] == shiftSetRow.data.Shift_Code)
                                    {
                                        shiftPattSeq = i + 1;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                shiftPattSeq++;
                            }

                            // createShiftRecord is never cleared, so every row in the set gets its
                            // own shift record, not just the first.
                            Shift_RecordsRepository.Instance.CreateShiftRecord(
                                clockNo,
                                shiftDate,
                                shiftSetRow.data.Shift_Code,                                
                                shiftDate.GetWeekOfYearDefault(),
                                shiftPattSeq,
                                dayAssignmentType,
                                shiftSetRow.data.Shift_OT_Group_Code,
                                shiftSetRow.data.Shift_Tolerance_Before, 
                                shiftSetRow.data.Shift_Tolerance_After);

                            //RSA2 - Need to update slotrecords too
                            if (source == "2-RSA")
                            {
                                // Each created RSA2 shift also updates its slot records, keyed by
                                // the row's sequence number and predefined slot and stamped with
                                // the configured iTime user name.
                                Slot_RecordsRepository.Instance.UpdateRSA2SlotRecords(
                                    clockNo
                                    , shiftDate
                                    , shiftSetRow.data.Shift_Code
                                    , shiftSetRow.data.Shift_SeqNo
                                    , shiftSetRow.data.Predefined_Slot_Id
                                    , iTimeSettingsHelper.GetiTimeUserName());
                            }
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Returns the shift codes of a shift set ordered by effective start time. A start earlier
        /// in the day than the previous row of the same rota count is moved on by a day. Returns an
        /// empty list for null or empty input, or when no row has a rota count above 1.
        /// </summary>
        public List<string> GetRSA2WkdSequence(List<EmployeeShifts> shiftSets)
        {
            //RSA2 date is stored in past, but date part is not relevant so using 1900 +time
            DateTime rsa2BaseDate = Convert.ToDateTime("01/01/1900");

            List<string> retList = new List<string>();
            if (shiftSets != null && shiftSets.Count > 0)
            {
                //Shift_SeqNo is always the final date time order EXCEPT where multiple shifts overlap
                shiftSets = shiftSets.OrderBy(x => x.data.Shift_Date_Rota_Count).ThenBy(x => x.data.Shift_SeqNo).ToList();

                var firstShiftSet = shiftSets[0]; 
                // Despite its name, this reads the last row after the ascending sort, so it holds
                // the highest rota count.
                var firstRSA2Date = shiftSets[shiftSets.Count - 1].data.Shift_Date_Rota_Count; //last
                
                // Ordering is attempted only when the highest rota count exceeds 1; otherwise the
                // empty list is returned.
                if (firstRSA2Date > 1)
                {
                    //See if we need to sort by TIME - target is to sort by time unless the sequence is partially set
                    var tempShftSeq = new List<GetRSA2WkdSequenceType>();
                    var SeqDate = rsa2BaseDate.Add(firstShiftSet.data.Shift_StartTime.TimeOfDay);
                    var SeqDate_RSA2DateTime = firstShiftSet.data.Shift_Date_Rota_Count;
                    int lagToUse = 0;
                    foreach (var shftSeq in shiftSets)
                    {
                        //Reset the offset counter when break starts
                        if (SeqDate_RSA2DateTime != shftSeq.data.Shift_Date_Rota_Count)
                        {
                            // A new rota-count day starts, so the lag starts again from zero.
                            SeqDate_RSA2DateTime = shftSeq.data.Shift_Date_Rota_Count;
                            SeqDate = rsa2BaseDate.Add(shftSeq.data.Shift_StartTime.TimeOfDay);
                            lagToUse = 0;
                        }
                        //Only increment lag if we cross the confusing mid point
                        else
                        {
                            // A start time earlier than the previous row's means the shifts have
                            // crossed midnight, so this row and later rows of the same rota count
                            // move one more day forward. For example, within one rota count,
                            // 22:00, 02:00 and 06:00 get lags 0, 1 and 1, so they sort as 22:00,
                            // then 02:00 and 06:00 on the next day.
                            if (rsa2BaseDate.Add(shftSeq.data.Shift_StartTime.TimeOfDay) < SeqDate)
                            {
                                lagToUse += 1;
                            }
                        }

                        //Carry this forward to identify the new time of break and increment lag
                        SeqDate = rsa2BaseDate.Add(shftSeq.data.Shift_StartTime.TimeOfDay);
                        // The rota count itself is not added, so rows of different rota counts are
                        // compared only by time of day plus their own lag.
                        var useSeqDate = SeqDate.AddDays(lagToUse);

                        tempShftSeq.Add(new GetRSA2WkdSequenceType()
                        {
                            Shift_StartTime = useSeqDate,
                            WKD_code = shftSeq.data.Shift_Code
                        });
                    }
                    // OrderBy is stable, so rows with equal adjusted times keep their rota count
                    // and sequence order.
                    tempShftSeq = tempShftSeq.OrderBy(x => x.Shift_StartTime).ToList();
                    foreach (var item in tempShftSeq)
                    {
                        retList.Add(item.WKD_code);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Pairs an adjusted start time with its shift code so the codes can be sorted by time.
        /// </summary>
        public struct GetRSA2WkdSequenceType
        {
            public DateTime Shift_StartTime;
            public string WKD_code;
        }

        /// <summary>
        /// Both RSA2 lookups bind the clock number and the date truncated to midnight, and both map
        /// rows to the same DTO; only the procedure differs.
        /// </summary>
        public List<Business.isys_itime_RSA2_GetExtendedShifts> GetRSAExtendedShifts(int clockNo, DateTime shiftDate)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo));
            parameters.Add(new DataParameter("ShiftDate", shiftDate.Date));

            return GetDataLayer.GetListUsingStoredProcedure<isys_itime_RSA2_GetExtendedShiftsDTO>(
                "welrobex_itime_RSA2_GetExtendedShifts",
                parameters.ToArray()).Wrap();
        }

        public List<Business.isys_itime_RSA2_GetExtendedShifts> GetRSAUnscheduledShifts(int clockNo, DateTime shiftDate)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo));
            parameters.Add(new DataParameter("ShiftDate", shiftDate.Date));

            return GetDataLayer.GetListUsingStoredProcedure<isys_itime_RSA2_GetExtendedShiftsDTO>(
                "welrobex_itime_RSA2_GetUnscheduledShifts",
                parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Truncates both dates like the other range queries, but passes Target_-prefixed parameter
        /// names.
        /// </summary>
        public List<Business.SelfService.Rotas.EmployeeShiftRescheduled> ForClockNumberBetweenDates_GetEmployeeRescheduled(int ClockNo, DateTime DateFrom, DateTime DateTo)
        {            
            DateFrom = DateFrom.Date;
            DateTo = DateTo.Date;

            return GetDataLayer.GetListUsingStoredProcedure<EmployeeRescheduledShiftDTO>(
                "welrobex_itime_GetEmployee_Rescheduled",
                new DataParameter("@Target_ClockNo", ClockNo),
                new DataParameter("@Target_StartDate", DateFrom),
                new DataParameter("@Target_FinishDate", DateTo)).Wrap();
        }
    }
}
