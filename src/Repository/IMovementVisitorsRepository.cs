/*
 * Declares adding one visitor movement from terminal, zone, clock number, badge id and two char
 * codes.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IMovementVisitorsRepository
    {
        void Add(string terCode, string zonCode, int clockNo, string badgeId, char status, char reader);
    }
}
