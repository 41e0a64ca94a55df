/*
 * Declares the Activities queries: existence checks that take an int id beside the value tested,
 * single lookups by code or terminal code, and list queries that split results into breaks and
 * non-breaks.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IActivitiesRepository
    {
        /// <summary>
        /// The three Check methods share one shape: an int id first, the value to test second, and
        /// a bool result.
        /// </summary>
        bool CheckActivitiesCodeExists(int id, string code);
        bool CheckActivitiesNameExists(int id, string name);
        bool CheckActivitiesTerminalExists(int id, string terminalCode);
        Activities GetActivitiesForCode(string ActCode);
        Activities GetActivitiesForTerminalCode(string terminalCode);
        List<Activities> GetListActivitiesForWorkingPlanDayExcludingBreaks(string code);

        List<Activities> GetListAllActivities();

        List<Activities> GetListAllActivitiesForCompaniesListExcludingBreaks(List<string> companies);

        List<Activities> GetListAllBreakActivities();

        List<Activities> GetListActivitiesForCompany(string code);

        List<Activities> GetListAllActivitiesForCompaniesListBreaksOnly(List<string> companies);

        /// <summary>
        /// Takes the terminal code as an int, while GetActivitiesForTerminalCode takes it as a
        /// string and returns one item rather than a list.
        /// </summary>
        List<Activities> GetActivitiesForTerminalCodeExcludingBreaks(int terminalCode);

        List<Activities> GetAllActivitiesExcludingBreaks();
    }
}
