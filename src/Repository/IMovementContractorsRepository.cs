/*
 * Declares adding one contractor movement from terminal, zone, clock number, badge id and two char
 * codes.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IMovementContractorsRepository
    {
        void Add(string terCode, string zonCode, int clockNo, string badgeId, char status, char reader);
    }
}
