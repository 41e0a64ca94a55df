/*
 * Declares one parameterless query that returns all DigiTool_Station entries.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDigiTool_StationRepository
    {
        List<DigiTool_Station> GetListDigiTool_StationAll();
    }
}
