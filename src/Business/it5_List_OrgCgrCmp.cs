/*
 * Wraps an it5_List_OrgCgrCmpDTO in the IEntity contract, with no validation, save or delete
 * logic, and no way to load a row by key.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// it5_List_OrgCgrCmp class
    /// </summary>
	public class it5_List_OrgCgrCmp : IEntity<it5_List_OrgCgrCmpDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public it5_List_OrgCgrCmp()
        {
            data = new it5_List_OrgCgrCmpDTO();
        }
        public it5_List_OrgCgrCmp(it5_List_OrgCgrCmpDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public it5_List_OrgCgrCmpDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
