/*
 * Wraps a Site_Status_TypeDTO that is created empty, handed in by the caller, or loaded by its
 * string code through DataLayer.GetDataLayer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Status_Type class
    /// </summary>
	public class Site_Status_Type : IEntity<Site_Status_TypeDTO>
    {
        #region Constructors
        public Site_Status_Type()
        {
            data = new Site_Status_TypeDTO();
        }
        public Site_Status_Type(Site_Status_TypeDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// No check follows the lookup, so data holds exactly what GetObject returned for the code.
        /// </summary>
        public Site_Status_Type(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<Site_Status_TypeDTO>(code);
        }
        #endregion
        #region Properties
        public Site_Status_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
