/*
 * Wraps one doctor's note DTO, made empty or around a given DTO, and saves it through the DTO
 * while treating a missing id as failure.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DoctorsNote class
    /// </summary>
	public class DoctorsNote : IEntity<DoctorsNoteDTO>
    {
        #region Constructors
        public DoctorsNote()
        {
            data = new DoctorsNoteDTO();
        }
        public DoctorsNote(DoctorsNoteDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DoctorsNoteDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Once Save returns, a DON_Id of zero or below raises a generic error through
        /// LanguageHelper.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
            if (data.DON_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
