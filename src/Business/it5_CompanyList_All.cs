/*
 * Holds one it5_CompanyList_AllDTO row in data, with no behaviour beyond the IEntity shape.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// it5_CompanyList_All class
    /// </summary>
	public class it5_CompanyList_All : IEntity<it5_CompanyList_AllDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap needs this, because it creates the entity through this constructor before setting
        /// data.
        /// </summary>
        public it5_CompanyList_All()
        {
            data = new it5_CompanyList_AllDTO();
        }
        public it5_CompanyList_All(it5_CompanyList_AllDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public it5_CompanyList_AllDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
