/*
 * Wraps a SlotsDTO as an entity. Data is either a new empty DTO or the caller's DTO stored as
 * given, and no further behaviour is defined.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Slots class
    /// </summary>
	public class Slots : IEntity<SlotsDTO>
    {
        #region Constructors
        public Slots()
        {
            data = new SlotsDTO();
        }
        public Slots(SlotsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SlotsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
