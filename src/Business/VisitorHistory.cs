/*
 * Wraps a single VisitorHistoryDTO record with no logic of its own, matching the IEntity shape
 * that Wrap builds.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// VisitorHistory class
    /// </summary>
	public class VisitorHistory : IEntity<VisitorHistoryDTO>
    {
        #region Constructors
        public VisitorHistory()
        {
            data = new VisitorHistoryDTO();
        }
        /// <summary>
        /// Stores the given record directly, without checking it.
        /// </summary>
        public VisitorHistory(VisitorHistoryDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public VisitorHistoryDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
