/*
 * Wraps a Daily_NotesDayViewDTO as an IEntity and offers several ways to fill it: a new DTO, a DTO
 * built from the note's fields, a supplied DTO, a DataLayer lookup by id, or a repository query.
 */
using System;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DailyNotesDayView : IEntity<Daily_NotesDayViewDTO>
    {
        #region Constructors

        public DailyNotesDayView()
        {
            data = new Daily_NotesDayViewDTO();
        }

        public DailyNotesDayView(int clockNo, int originId, string origin, string originType, DateTime shiftDate, string wkdCode)
        {
            data = new Daily_NotesDayViewDTO(clockNo, originId, origin, originType, shiftDate, wkdCode);
        }

        public DailyNotesDayView(Daily_NotesDayViewDTO dto)
        {
            data = dto;
        }

        public DailyNotesDayView(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<Daily_NotesDayViewDTO>(id);
        }
        public DailyNotesDayView(int clockNo, int originId, DateTime shiftDate, string wkdCode)
        {
            // Looks the note up by clock number, origin id, shift date and wkdCode through the
            // Daily_NotesRepository singleton, and keeps only the data of the object the
            // repository returns.
            data = Daily_NotesRepository.Instance.GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCodeDayView(clockNo, originId, shiftDate, wkdCode).data;
        }
        #endregion Constructors

        public Daily_NotesDayViewDTO data { get; set; }
    }
}
