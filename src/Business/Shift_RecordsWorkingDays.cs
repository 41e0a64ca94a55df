/*
 * Wraps a Shift_RecordsWorkingDaysDTO as an entity. The parameterless constructor gives data a
 * fresh empty DTO. The other stores whatever DTO is passed and does no loading, validation or
 * persistence.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Shift_RecordsWorkingDays class
    /// </summary>
    public class Shift_RecordsWorkingDays : IEntity<Shift_RecordsWorkingDaysDTO>
    {
        #region Constructors
        public Shift_RecordsWorkingDays()
        {
            data = new Shift_RecordsWorkingDaysDTO();
        }
        public Shift_RecordsWorkingDays(Shift_RecordsWorkingDaysDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Shift_RecordsWorkingDaysDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
