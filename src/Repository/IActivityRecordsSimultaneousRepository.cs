/*
 * Declares two writes: one takes an int id, and the other is keyed by a clock number and a shift
 * date.
 */
using System;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IActivityRecordsSimultaneousRepository
    {
        void InsertRecordFromActivityRecord(int id);

        void DeleteActivityRecordsSimultaneous(int clockNo, DateTime shiftDate);
    }
}
