/*
 * Holds one breaks-activities grid DTO in data, built empty or around a given DTO, with no loading
 * or saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// BreaksActivitiesGrid class
    /// </summary>
	public class BreaksActivitiesGrid : IEntity<BreaksActivitiesGridDTO>
    {
        #region Constructors
        public BreaksActivitiesGrid()
        {
            data = new BreaksActivitiesGridDTO();
        }
        public BreaksActivitiesGrid(BreaksActivitiesGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public BreaksActivitiesGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
