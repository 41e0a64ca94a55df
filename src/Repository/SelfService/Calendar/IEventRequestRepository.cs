/*
 * Contract with two checks that each return a bool: one for an absence type string and one for a
 * selected period string.
 */
namespace iTimeBusinessLayer.Repository.SelfService.Calendar
{
    public interface IEventRequestRepository
    {
        bool ValidateAbsenceType(string absenceType);
        bool ValidateSelectedPeriod(string selectedPeriod);
    }
}
