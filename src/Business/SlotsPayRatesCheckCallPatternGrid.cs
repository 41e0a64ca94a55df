/*
 * Carries one SlotsPayRatesCheckCallPatternGridDTO in data. The parameterless constructor creates
 * an empty DTO, and the other keeps the caller's DTO as is. Neither constructor touches the data
 * layer, and the class defines no methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SlotsPayRatesCheckCallPatternGrid class
    /// </summary>
	public class SlotsPayRatesCheckCallPatternGrid : IEntity<SlotsPayRatesCheckCallPatternGridDTO>
    {
        #region Constructors
        public SlotsPayRatesCheckCallPatternGrid()
        {
            data = new SlotsPayRatesCheckCallPatternGridDTO();
        }
        public SlotsPayRatesCheckCallPatternGrid(SlotsPayRatesCheckCallPatternGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SlotsPayRatesCheckCallPatternGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
