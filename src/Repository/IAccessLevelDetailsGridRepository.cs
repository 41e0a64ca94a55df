/*
 * Contract returning AccessLevelDetailsGrid lists: doors for a code and a type string, and zones
 * for a code alone.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAccessLevelDetailsGridRepository
    {
        List<iTimeBusinessLayer.Business.AccessLevelDetailsGrid> GetListAllDoorsWithAccessLevelDetails(string code, string type);

        List<iTimeBusinessLayer.Business.AccessLevelDetailsGrid> GetListAllZonesWithAccessLevelDetails(string code);

    }
}
