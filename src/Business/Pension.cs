/*
 * Holds one PensionDTO in data; the empty constructor gives a fresh DTO and the other wraps the
 * one given without checking it for null.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Pension class
    /// </summary>
    public class Pension : IEntity<PensionDTO>
    {
        #region Constructors
        public Pension()
        {
            data = new PensionDTO();
        }
        public Pension(PensionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public PensionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
