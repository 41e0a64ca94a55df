/*
 * Exposes a SequencesJobsGridDTO through the data property. The parameterless constructor creates
 * an empty DTO, and the other stores the given DTO as passed, so a null argument leaves data null.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SequencesJobsGrid class
    /// </summary>
    public class SequencesJobsGrid : IEntity<SequencesJobsGridDTO>
    {
        #region Constructors
        public SequencesJobsGrid()
        {
            data = new SequencesJobsGridDTO();
        }
        public SequencesJobsGrid(SequencesJobsGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SequencesJobsGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
