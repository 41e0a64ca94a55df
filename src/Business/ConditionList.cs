/*
 * Wraps a single ConditionListDTO record, created empty or around an existing DTO; nothing here
 * reads from or writes to storage.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ConditionList class
    /// </summary>
	public class ConditionList : IEntity<ConditionListDTO>
    {
        #region Constructors
        public ConditionList()
        {
            data = new ConditionListDTO();
        }
        /// <summary>
        /// Stores the given DTO as passed, with no check.
        /// </summary>
        public ConditionList(ConditionListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ConditionListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
