/*
 * Wraps one RotaChangeDTO in data, made empty or from a caller's DTO, and read or changed only
 * through that property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// RotaChange class
    /// </summary>
    public class RotaChange : IEntity<RotaChangeDTO>
    {
        #region Constructors
        public RotaChange()
        {
            data = new RotaChangeDTO();
        }
        public RotaChange(RotaChangeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public RotaChangeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
