/*
 * Wraps one EthnicDTO record, created empty or around a caller's DTO, with no load or save
 * methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Ethnic class
    /// </summary>
	public class Ethnic : IEntity<EthnicDTO>
    {
        #region Constructors
        public Ethnic()
        {
            data = new EthnicDTO();
        }
        /// <summary>
        /// Takes the DTO as given.
        /// </summary>
        public Ethnic(EthnicDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public EthnicDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
