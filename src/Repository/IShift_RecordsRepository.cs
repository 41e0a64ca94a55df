/*
 * Declares reads, creates, updates and deletes of shift records. Most are keyed by an int clock
 * number and a DateTime shift date, and many are narrowed by a shift or working-day code string.
 * Every write returns void. The same clock key appears under several spellings: clockNo, Clock_No,
 * ClockNumber and SHR_Clock_No.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IShift_RecordsRepository
    {
        bool CheckIsShiftOT(int ClockNumber, DateTime ShiftDate, string ShiftCode);
        /// <summary>
        /// Takes a ShiftSets object and a week number, whereas the other overload takes each field
        /// separately.
        /// </summary>
        void CreateShiftRecord(iTimeBusinessLayer.Business.SelfService.Rotas.ShiftSets shiftset, int weekno) ;

        /// <summary>
        /// assignmentType is a char. The tolerances are full DateTime values here, while
        /// UpdateShiftRecordTolerance takes them as strings.
        /// </summary>
        void CreateShiftRecord(int clockNo, DateTime shiftDate, string shiftCode, int weekNo, int sequenceNo, char assignmentType, string ogsCode, DateTime tolleranceBefore, DateTime tolleranceAfter);
        void DeleteShiftScheduled(int SHR_Clock_No, DateTime SHR_Shift_Date, string SHR_WKD_Code);

        /// <summary>
        /// Takes a start and a finish date instead of one shift date.
        /// </summary>
        List<Shift_Records> GetShiftRecords(int clockNo, DateTime startDate, DateTime finishDate);

        Shift_Records GetShiftScheduled(int Clock_No, DateTime Shift_Date, string WKD_Code);

        void UpdateShiftScheduledSeqNo(int SHR_Clock_No, DateTime SHR_Shift_Date, string SHR_WKD_Code, int SHR_SeqNo);

        void UpdateShiftScheduledShift(int SHR_Clock_No, DateTime SHR_Shift_Date, string SHR_WKD_Code, string newShiftCode);

        void UpdateShiftOGSCodeForClockNoShiftDateAndShiftCode(int clockNo, DateTime shiftDate, string shiftCode, string code);
        List<Shift_RecordsWorkingDays> GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDate(int clockNo, DateTime shiftDate);
        void UpdateShiftRecordTolerance(int clockNo, DateTime shiftDate, string shiftCode, string toleranceBefore, string toleranceAfter);
        List<Shift_RecordsWorkingDays> GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDateAndWKDCode(int clockNo, DateTime shiftDate, string wkdCode);
        /// <summary>
        /// startTimesOnly is optional and defaults to false when omitted.
        /// </summary>
        List<Shift_Records> GetListAllShiftRecords(int clockNo, DateTime shiftDate, string shiftCode, bool startTimesOnly = false);
        void DeleteForClockNoAndShiftDate(int clockNo, DateTime shiftDate);
        /// <summary>
        /// Narrows the previous delete by adding a shift code to the clock number and shift date.
        /// </summary>
        void DeleteForClockNoShiftAndShiftDate(int clockNo, string shiftCode, DateTime shiftDate);

        /// <summary>
        /// Updates the clocked late flag in the shift record.
        /// Does this for the contracted shift only.
        /// </summary>
        /// <param name="clockNo">clock number</param>
        /// <param name="shiftDate">shift date</param>
        /// <param name="ClockedLate">The ClockedLate character</param>
        void update_ShiftClockedLate(int clockNo, DateTime shiftDate, char ClockedLate);

        /// <summary>
        /// Takes ClockedLate as an int plus a working-day code, whereas update_ShiftClockedLate
        /// takes a char and no code.
        /// </summary>
        void toggle_ShiftClockedLate(int clockNo, DateTime shiftDate, int ClockedLate, string SHR_WKD_Code);

        List<Shift_Records> GetShrWkdCode(int Clock_No, DateTime Shift_Date);

        /// <summary>
        /// Returns a single Shift_Records for the given code, where GetShrWkdCode returns a list
        /// for the date.
        /// </summary>
        Shift_Records GetShrWkdCodeForContractedShift(int Clock_No, DateTime Shift_Date, string SHR_WKD_Code);

        /// <summary>
        /// Takes the same key shape as UpdateShiftOGSCodeForClockNoShiftDateAndShiftCode, with the
        /// parameters named WKD_Code and SHR_OGS_Code.
        /// </summary>
        void update_Shift_OGS_Code(int clockNo, DateTime shiftDate, string WKD_Code, string SHR_OGS_Code);
    }
}
