/*
 * Holds one SafetyEquipmentListDTO in data, made as a new empty record or from the caller's DTO,
 * and replaceable later through the public setter.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SafetyEquipmentList class
    /// </summary>
    public class SafetyEquipmentList : IEntity<SafetyEquipmentListDTO>
    {
        #region Constructors
        public SafetyEquipmentList()
        {
            data = new SafetyEquipmentListDTO();
        }
        public SafetyEquipmentList(SafetyEquipmentListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SafetyEquipmentListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
