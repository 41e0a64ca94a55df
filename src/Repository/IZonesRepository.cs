/*
 * Zone code and name checks, reads of all zones, of zones with secure doors and of zones on
 * terminals, and a next-number int.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IZonesRepository
    {
        bool CheckZonesCodeExists(string code);
        bool CheckZonesNameExists(string code, string name);
        List<Zones> GetListAllZones();

        int GetZonesNextNumber();

        List<Zones> GetListAllZonesWithSecureDoors(string not);
        List<Zones> GetListAllZonesOnTerminals();
    }
}
