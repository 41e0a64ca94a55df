/*
 * Wraps one Pay_RatesDTO in data, its only state, created empty for a new record or taken over
 * from a DTO the caller passes.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Pay_Rates class
    /// </summary>
    public class Pay_Rates : IEntity<Pay_RatesDTO>
    {
        #region Constructors
        public Pay_Rates()
        {
            data = new Pay_RatesDTO();
        }
        public Pay_Rates(Pay_RatesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Pay_RatesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
