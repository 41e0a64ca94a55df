/*
 * Keeps one OvertimeGroupWeekDTO record in the data property; each constructor fills it, either
 * new and empty, from a given DTO, or fetched by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// OvertimeGroupWeek class
    /// </summary>
    public class OvertimeGroupWeek : IEntity<OvertimeGroupWeekDTO>
    {
        #region Constructors
        public OvertimeGroupWeek()
        {
            data = new OvertimeGroupWeekDTO();
        }
        public OvertimeGroupWeek(OvertimeGroupWeekDTO dto)
        {
            data = dto;
        }
        public OvertimeGroupWeek(string code)
        {
            // Fetches the record by code through DataLayer.GetDataLayer and stores the result
            // unchanged.
            data = DataLayer.GetDataLayer.GetObject<OvertimeGroupWeekDTO>(code);
        }
        #endregion
        #region Properties
        public OvertimeGroupWeekDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
