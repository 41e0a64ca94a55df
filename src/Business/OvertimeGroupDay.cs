/*
 * Holds one OvertimeGroupDayDTO in data, set empty, from a caller's DTO, or loaded by code through
 * the data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// OvertimeGroupDay class
    /// </summary>
    public class OvertimeGroupDay : IEntity<OvertimeGroupDayDTO>
    {
        #region Constructors
        public OvertimeGroupDay()
        {
            data = new OvertimeGroupDayDTO();
        }
        public OvertimeGroupDay(OvertimeGroupDayDTO dto)
        {
            data = dto;
        }
        public OvertimeGroupDay(string code)
        {
            // The code string goes straight to GetObject as the lookup key, and whatever it
            // returns becomes data.
            data = DataLayer.GetDataLayer.GetObject<OvertimeGroupDayDTO>(code);
        }
        #endregion
        #region Properties
        public OvertimeGroupDayDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
