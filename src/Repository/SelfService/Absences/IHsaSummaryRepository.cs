/*
 * Contract for an employee's summary lists. It has one fetch by request date and one calendar
 * fetch that also uses admin company records, a rule code and rule rows. It also has a filtering
 * step and a combining step, each of which takes a list and returns a list.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    public interface IHsaSummaryRepository
    {
        List<HsaSummary> GetHsaSummaryRecords(Employees emp, DateTime reqDate);
        List<HsaSummary> GetSummaryRecordsForCalendar(Employees emp, List<Admin_Company> adminRecords, DateTime reqDate, int ruleCode, List<SS_Rules> rules);

        /// <summary>
        /// Takes a summary list that is already loaded and returns a new list, judged using the
        /// company code, a holiday rule and the rule code.
        /// </summary>
        List<HsaSummary> RemoveInvalidHolidayTypes(List<HsaSummary> summaryList, string companyCode, SS_Rules holidayRule, int ruleCode);

        List<HsaSummary> CombineHSAEntitlements(List<HsaSummary> hsa);
    }
}
