/*
 * Carries one Slot_Record_ExtensionDTO in the data property. The parameterless constructor creates
 * it empty, and the other stores the given DTO as passed, so a null argument leaves data null.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Slot_Record_Extension class
    /// </summary>
	public class Slot_Record_Extension : IEntity<Slot_Record_ExtensionDTO>
    {
        #region Constructors
        public Slot_Record_Extension()
        {
            data = new Slot_Record_ExtensionDTO();
        }
        public Slot_Record_Extension(Slot_Record_ExtensionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Slot_Record_ExtensionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
