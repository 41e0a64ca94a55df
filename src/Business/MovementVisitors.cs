using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// MovementVisitors class
    /// </summary>
    public class MovementVisitors : IEntity<MovementVisitorsDTO>
    {
        #region Constructors
        public MovementVisitors()
        {
            data = new MovementVisitorsDTO();
        }
        public MovementVisitors(MovementVisitorsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public MovementVisitorsDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // The database numbers the key, so a key at or below zero after Save means no row
            // was stored.
            if (data.MVV_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
