/*
 * Declares HolidayTypes lookups: all, by code, by company, by SS_Rules set, from an absence
 * booking, and linked to all companies, plus a count, a next number, and name and code checks.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Business.SelfService;
    using iTimeBusinessLayer.Business.SelfService.Absences;
    using System.Collections.Generic;

    public interface IHolidayTypesRepository
    {
        List<HolidayTypes> All();
        bool CheckHolidayTypesNameExists(int code, string name);
        /// <summary>
        /// Needs a company code, rule code, a list of HsaSummary and an SS_Rules, the only member
        /// here using the SelfService types imported above.
        /// </summary>
        List<HolidayTypes> FromAbsenceBooking(string companyCode, int ruleCode, List<HsaSummary> hsa, SS_Rules holidayRule);
        HolidayTypes FromCode(int code);
        List<HolidayTypes> FromCompanyCode(string CMP_Code);
        List<HolidayTypes> FromSS_Rulesset(int rulesetId);
        int GetHolidayTypesCount();
        int GetHolidayTypesNextNumber();
        List<HolidayTypes> GetListAllHolidayTypes();
        List<HolidayTypes> GetListAllHolidayTypesForCompany(string company, bool excludeRequestHoliday);
        List<HolidayTypes> GetListAllHolidayTypesForCompanyAndApportionToil(string company, bool apportion, bool toil);
        List<HolidayTypes> GetListHolidayTypesLinkedToAllCompanies();
        /// <summary>
        /// Returns a List rather than a bool, unlike the other Check members here.
        /// </summary>
        List<HolidayTypes> CheckHolidayTypesByCode(int code);
        int CheckHolidayTypesByHLT_ICR(int HLT_Code);
    }
}
