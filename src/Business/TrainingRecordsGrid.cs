/*
 * Wraps a single TrainingRecordsGridDTO row. The class adds no logic, only the entity shape used
 * when lists of these rows are wrapped.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TrainingRecordsGrid class
    /// </summary>
	public class TrainingRecordsGrid : IEntity<TrainingRecordsGridDTO>
    {
        #region Constructors
        /// <summary>
        /// Leaves data non-null for callers that fill in its fields one by one.
        /// </summary>
        public TrainingRecordsGrid()
        {
            data = new TrainingRecordsGridDTO();
        }
        public TrainingRecordsGrid(TrainingRecordsGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TrainingRecordsGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
