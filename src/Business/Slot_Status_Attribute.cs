/*
 * Holds a Slot_Status_AttributeDTO as the entity's data. The parameterless constructor builds an
 * empty DTO, and the other adopts the caller's DTO without loading or checking anything.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Slot_Status_Attribute class
    /// </summary>
	public class Slot_Status_Attribute : IEntity<Slot_Status_AttributeDTO>
    {
        #region Constructors
        public Slot_Status_Attribute()
        {
            data = new Slot_Status_AttributeDTO();
        }
        public Slot_Status_Attribute(Slot_Status_AttributeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Slot_Status_AttributeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
