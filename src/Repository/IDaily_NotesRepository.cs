/*
 * Declares creation, lookup, saving and deletion of Daily_Notes, keyed by clock number, shift
 * date, shift code and an origin id, plus day-view reads that return DailyNotesDayView.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDaily_NotesRepository
    {
        void CreateDailyNotes(int clockno, DateTime shiftdate, string shift, string origin, string originType, int origin_Id, string userName, string notes);
        Daily_Notes GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCode(int clockNo, int originId, DateTime shiftDate, string wkdCode);

        /// <summary>
        /// Returns nothing directly: description, orgCode and orgType come back through out
        /// parameters, which every implementation must assign before returning normally.
        /// </summary>
        void GetTypeDetails(string origin, string type, string extra, out string description, out string orgCode, out string orgType);

        void SaveAnomalyNotes(Daily_Notes dailyNotes);

        List<DailyNotesDayView> GetListAllPopulateNotes(int clocknumber, DateTime dnoshiftdate);

        /// <summary>
        /// Deletion is keyed by an origin string and an origin id, not by clock number or date.
        /// </summary>
        void DeleteDailyNotesByIdAndOrigin(string origin, int OriginId);

        List<Daily_Notes> GetPopulateNotes(int m_OrgId);

        DailyNotesDayView GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCodeDayView(int clockNo, int originId, DateTime shiftDate, string wkdCode);
    }
}
