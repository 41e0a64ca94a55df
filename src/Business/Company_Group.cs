/*
 * Holds one Company_GroupDTO record for callers that work through the IEntity interface, starting
 * either empty or from a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Company_Group class
    /// </summary>
	public class Company_Group : IEntity<Company_GroupDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts with a new, empty DTO, so data is not null right after this constructor.
        /// </summary>
        public Company_Group()
        {
            data = new Company_GroupDTO();
        }
        public Company_Group(Company_GroupDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Company_GroupDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
