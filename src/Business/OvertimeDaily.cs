using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// OvertimeDaily class
    /// </summary>
    public class OvertimeDaily : IEntity<OvertimeDailyDTO>
    {
        #region Constructors
        public OvertimeDaily()
        {
            data = new OvertimeDailyDTO();
        }
        public OvertimeDaily(OvertimeDailyDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public OvertimeDailyDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // The database numbers the key, so a key at or below zero after Save means no row
            // was stored.
            if (data.OTD_Code <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
