/*
 * Holds a SitesDTO in data, either newly created and empty or taken from the caller unchanged,
 * with no loading or saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Sites class
    /// </summary>
	public class Sites : IEntity<SitesDTO>
    {
        #region Constructors
        public Sites()
        {
            data = new SitesDTO();
        }
        public Sites(SitesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SitesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
