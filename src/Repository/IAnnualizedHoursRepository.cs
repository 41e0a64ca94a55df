/*
 * Declares an update keyed by clock number, company, type and int code, and a bool check over the
 * same last three values.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IAnnualizedHoursRepository
    {
        void UpdateAnnualizedHours(int clockNo, string company, string type, int code);
        bool IsAnnualizedFlagsSet(string company, string type, int code);
    }

}
