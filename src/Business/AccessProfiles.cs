/*
 * Wraps one access-profile DTO in data, built empty, around a given DTO, or loaded through the
 * data layer by a string code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AccessProfiles class
    /// </summary>
	public class AccessProfiles : IEntity<AccessProfilesDTO>
    {
        #region Constructors
        public AccessProfiles()
        {
            data = new AccessProfilesDTO();
        }
        public AccessProfiles(AccessProfilesDTO dto)
        {
            data = dto;
        }
        public AccessProfiles(string code)
        {
            // The code goes to GetObject as the record key; no name or other column is searched.
            data = DataLayer.GetDataLayer.GetObject<AccessProfilesDTO>(code);
        }
        #endregion
        #region Properties
        public AccessProfilesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
