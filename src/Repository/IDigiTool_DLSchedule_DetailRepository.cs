/*
 * Declares add, delete and list operations on DigiTool_DLSchedule_Detail, each keyed by an int
 * schedule id; add also takes a station id.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDigiTool_DLSchedule_DetailRepository
    {
        void Add(int scheduleId, int stationId);

        void DeleteByDigiTool_DLSchedule(int scheduleId);

        List<DigiTool_DLSchedule_Detail> GetListDigiTool_DLSchedule_DetailByDigiTool_DLSchedule(int scheduleId);
    }
}
