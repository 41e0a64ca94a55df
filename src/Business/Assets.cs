/*
 * Holds one asset DTO in data, created empty or around a given DTO, with no loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Assets class
    /// </summary>
	public class Assets : IEntity<AssetsDTO>
    {
        #region Constructors
        public Assets()
        {
            data = new AssetsDTO();
        }
        public Assets(AssetsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AssetsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
