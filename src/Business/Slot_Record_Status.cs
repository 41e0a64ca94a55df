/*
 * Exposes a Slot_Record_StatusDTO through data. It is created empty by default or taken unchanged
 * from the caller, and the class has no persistence of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Slot_Record_Status class
    /// </summary>
	public class Slot_Record_Status : IEntity<Slot_Record_StatusDTO>
    {
        #region Constructors
        public Slot_Record_Status()
        {
            data = new Slot_Record_StatusDTO();
        }
        public Slot_Record_Status(Slot_Record_StatusDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Slot_Record_StatusDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
