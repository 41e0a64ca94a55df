/*
 * Wraps a Slot_RecordsDTO in data, which is either a fresh empty DTO or the caller's own, with no
 * lookup, validation or save methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Slot_Records class
    /// </summary>
	public class Slot_Records : IEntity<Slot_RecordsDTO>
    {
        #region Constructors
        public Slot_Records()
        {
            data = new Slot_RecordsDTO();
        }
        public Slot_Records(Slot_RecordsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Slot_RecordsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
