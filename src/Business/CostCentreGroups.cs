/*
 * Wraps one cost centre group record, which can start empty, wrap an existing DTO, or be fetched
 * by its string code through the data layer's shared instance.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CostCentreGroups class
    /// </summary>
	public class CostCentreGroups : IEntity<CostCentreGroupsDTO>
    {
        #region Constructors
        public CostCentreGroups()
        {
            data = new CostCentreGroupsDTO();
        }
        public CostCentreGroups(CostCentreGroupsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Whatever GetObject returns for this code becomes data unchanged.
        /// </summary>
        public CostCentreGroups(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<CostCentreGroupsDTO>(code);
        }
        #endregion
        #region Properties
        public CostCentreGroupsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
