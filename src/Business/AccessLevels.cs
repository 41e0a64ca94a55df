/*
 * Wraps one access-level DTO in data, built empty, around a given DTO, or loaded through the data
 * layer by a string code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AccessLevels class
    /// </summary>
	public class AccessLevels : IEntity<AccessLevelsDTO>
    {
        #region Constructors
        public AccessLevels()
        {
            data = new AccessLevelsDTO();
        }
        public AccessLevels(AccessLevelsDTO dto)
        {
            data = dto;
        }
        public AccessLevels(string code)
        {
            // The string code is passed straight to GetObject as the record key, with no WHERE
            // clause.
            data = DataLayer.GetDataLayer.GetObject<AccessLevelsDTO>(code);
        }
        #endregion
        #region Properties
        public AccessLevelsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
