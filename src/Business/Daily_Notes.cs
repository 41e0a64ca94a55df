/*
 * Wraps one daily note DTO and saves or deletes it through the DTO's own methods, reporting a
 * failed save as an error.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Daily_Notes class
    /// </summary>
	public class Daily_Notes : IEntity<Daily_NotesDTO>
    {
        #region Constructors
        public Daily_Notes()
        {
            data = new Daily_NotesDTO();
        }
        public Daily_Notes(Daily_NotesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Daily_NotesDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// After Save, a DNO_Id of zero or below is treated as a failed save and raised through
        /// LanguageHelper with a generic message.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
            if (data.DNO_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        /// <summary>
        /// Deletion is passed straight to the DTO, with no result check.
        /// </summary>
        public void DeleteRecord()
        {
            data.Delete();
        }
        #endregion
    }
}
