/*
 * Wraps one access-level-detail DTO in data and saves it, checking the key afterwards to decide
 * whether the save worked.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AccessLevelDetails class
    /// </summary>
	public class AccessLevelDetails : IEntity<AccessLevelDetailsDTO>
    {
        #region Constructors
        public AccessLevelDetails()
        {
            data = new AccessLevelDetailsDTO();
        }
        public AccessLevelDetails(AccessLevelDetailsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AccessLevelDetailsDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // An ALD_Code at or below zero after Save counts as failure and goes to
            // LanguageHelper.RaiseException with a fixed message.
            if (data.ALD_Code <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
