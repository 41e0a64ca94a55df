/*
 * Wraps one access-profile-level DTO in data and saves it, judging success by the key the save
 * leaves behind.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AccessProfileLevels class
    /// </summary>
	public class AccessProfileLevels : IEntity<AccessProfileLevelsDTO>
    {
        #region Constructors
        public AccessProfileLevels()
        {
            data = new AccessProfileLevelsDTO();
        }
        public AccessProfileLevels(AccessProfileLevelsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AccessProfileLevelsDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // An APL_Id at or below zero after Save counts as failure and goes to
            // LanguageHelper.RaiseException with a fixed message.
            if (data.APL_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
