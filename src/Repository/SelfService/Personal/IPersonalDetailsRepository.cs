/*
 * Contract that loads personal details for one clock number.
 */
using iTimeBusinessLayer.Business.SelfService.Personal;

namespace iTimeBusinessLayer.Repository.SelfService.Personal
{
    public interface IPersonalDetailsRepository
    {
        PersonalDetails FromClockNumber(int clockno);
    }
}
