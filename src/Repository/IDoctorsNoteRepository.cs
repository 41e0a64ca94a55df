/*
 * Pairs an existence check with a delete, both keyed by the same clock number and shift date.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    
    public interface IDoctorsNoteRepository
    {
        void DeleteForClockNoAndShiftDate(int clockNo, System.DateTime shiftDate);
        bool CheckDoctorsNoteExists(int clockNo, System.DateTime shiftDate);
    }
}
