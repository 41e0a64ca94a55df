/*
 * Holds one SavedReportIdDTO in data, either a fresh empty record or the DTO handed in; the class
 * adds nothing beyond that property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SavedReportId class
    /// </summary>
    public class SavedReportId : IEntity<SavedReportIdDTO>
    {
        #region Constructors
        public SavedReportId()
        {
            data = new SavedReportIdDTO();
        }
        public SavedReportId(SavedReportIdDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SavedReportIdDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
