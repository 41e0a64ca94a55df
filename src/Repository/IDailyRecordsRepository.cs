/*
 * Declares create, read, update and delete operations on DailyRecords, nearly all keyed by a clock
 * number and a shift date. The updates cover the scheduled shift, the OGD code, the shift and
 * assignment type, and the notes, bonus and late flag.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDailyRecordsRepository
    {

        /// <summary>
        /// Overloaded with the other CreateDailyRecord, which takes a decimal bonus and a char
        /// assignment type in place of this version's string assignment type, rota code and week
        /// number.
        /// </summary>
        void CreateDailyRecord(int clockno, DateTime shiftdate, string shift, string ogdCode, string assignmentType, string rotaCode, int weekno);


        void DeleteDailyScheduledShift(int DYR_Clock_No, DateTime DYR_Shift_Date);



        DailyRecords GetDailyScheduled(int DYR_Clock_No, DateTime DYR_Shift_Date);

        List<DailyRecords> welrobex_ss_get_DailyRecordsByShiftAndClockNumber(int ClockNo, DateTime FromDate, DateTime ToDate);


        void UpdateDailyScheduledShift(int DYR_Clock_No, DateTime DYR_Shift_Date, string FirstShift);

        void UpdateDailyOGDCodeForClockNoAndShiftDate(int clockNo, DateTime shiftDate, string code);

        void CreateDailyRecord(int clockNo, DateTime shiftDate, string shiftCode, decimal bonus, string ogdCode, char assignmentType);

        /// <summary>
        /// shiftCode and ogdCode are optional and default to null when omitted.
        /// </summary>
        void UpdateDailyShiftAndAssignmentTypeForClockNoAndShiftDate(int clockNo, DateTime shiftDate, char assignmentType, string shiftCode = null, string ogdCode = null);

        /// <summary>
        /// Carries the late flag as a char here, while UpdateDailyNotesandDailyBonus takes it as an
        /// int.
        /// </summary>
        void saveDirtyData(string DailyNotes, decimal DailyBonus, char ClockedLate, int clockNo, DateTime shiftDate);

        void DeleteDailyRecordByClockNoAndShiftCodeAndWKDCode(int clockNo, string wkdCode, DateTime shiftDate);

        bool ClearLateFlag(int clockNo, DateTime shiftDate);

        void UpdateDailyNotesandDailyBonus(int clockNo, string DailyNotes, decimal DailyBonus, int chkLate, DateTime shiftDate);

        DailyRecords GetwkdOGDCodeDailyRecord(int DYR_Clock_No, DateTime DYR_Shift_Date);
    }
}
