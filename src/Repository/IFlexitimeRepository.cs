/*
 * Declares Flexitime access per clock number: creating from a rota code and year flag, deleting
 * all, listing all or by date range, updating fields or totals, and terminal-group variants keyed
 * by date.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Business.SelfService.Information;
    using System;
    using System.Collections.Generic;
    
    public interface IFlexitimeRepository 
    {
        /// <summary>
        /// Returns a string rather than a bool or record, with IsYear as the only switch.
        /// </summary>
        string CreateFlexitime(int ClockNumber, string Rota, bool IsYear);
        bool DeleteFlexitimeAll(int ClockNumber);
        List<Flexitime> GetFlexitimeListForClockNo(int ClockNumber);
        List<Flexitime> GetFlexitimeListForClockNoDates(int ClockNumber, DateTime DateFrom, DateTime DateTo);
		/// <summary>
		/// Every field after FLX_Id is nullable, so a caller can pass null for fields it leaves
		/// unset.
		/// </summary>
		void UpdateFlexitime(int FLX_Id, int? FLX_Clock_No, DateTime? FLX_Period_From, DateTime? FLX_Period_To, int? FLX_Contracted, int? FLX_Manual, int? FLX_Min, int? FLX_Max, int? FLX_Carried, int? FLX_Current);
		void UpdateFlexitimeTotalHours(int ClockNumber, DateTime DateFrom, DateTime DateTo);
        List<Flexitime> GetListAllFlexitimeEmployeeWithTerminalGroupForDate(DateTime date);
        void UpdateAllFlexitimeEmployeeWithTerminalGroupForDate(DateTime date);
        List<FlexiTimeCalc_SS> getFlexiCaculatedRecordsByClockNoDate(int ClockNumber, DateTime DateFrom, DateTime DateTo);
        /// <summary>
        /// Takes lngMinutes and Carried_Forward as double, whereas UpdateFlexitime takes int?
        /// amounts.
        /// </summary>
        void UpdateFlexTimeData(double lngMinutes, double Carried_Forward, int flexId);
    }
}
