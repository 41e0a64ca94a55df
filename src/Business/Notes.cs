/*
 * Wraps a NotesDTO so one note can be created, loaded by id, saved or deleted. Each save stamps
 * the current user and time on the note.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Notes : IEntity<NotesDTO>
    {
        public NotesDTO data { get; set; }

        public Notes()
        {
            data = new NotesDTO();
        }

        /// <summary>
        /// The bool is ignored; it only keeps this overload apart from Notes(int id).
        /// </summary>
        public Notes(int clockNo, bool x)
        {
            data = new NotesDTO(clockNo);
        }

        public Notes(NotesDTO dto)
        {
            data = dto;
        }

        public Notes(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<NotesDTO>(id);
        }

        public void SaveRecord()
        {
            // These values are set on every save, before Save so they are stored with it. They
            // overwrite any username or date the caller set.
            data.NOT_Username = iTimeSettingsHelper.GetiTimeUserName();
            data.NOT_Date = DateTime.Now;
            data.Save();
            if (data.NOT_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
