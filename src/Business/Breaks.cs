/*
 * Wraps one break DTO in data and saves it, treating a key left at or below zero as a failed save.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Breaks class
    /// </summary>
	public class Breaks : IEntity<BreaksDTO>
    {
        #region Constructors
        public Breaks()
        {
            data = new BreaksDTO();
        }
        public Breaks(BreaksDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public BreaksDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // For example, a new break whose BRK_Code is still 0 after Save is reported through
            // LanguageHelper.RaiseException.
            if (data.BRK_Code <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
