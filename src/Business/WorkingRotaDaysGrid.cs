/*
 * Wraps a single WorkingRotaDaysGridDTO row, blank or supplied, and exposes it through the public
 * data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingRotaDaysGrid class
    /// </summary>
	public class WorkingRotaDaysGrid : IEntity<WorkingRotaDaysGridDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap creates the entity here and then sets data to the fetched row.
        /// </summary>
        public WorkingRotaDaysGrid()
        {
            data = new WorkingRotaDaysGridDTO();
        }
        public WorkingRotaDaysGrid(WorkingRotaDaysGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public WorkingRotaDaysGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
