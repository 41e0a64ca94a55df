using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Movement class
    /// </summary>
    public class Movement : IEntity<MovementDTO>
    {
        #region Constructors
        public Movement()
        {
            data = new MovementDTO();
        }
        public Movement(MovementDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public MovementDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // The database numbers the key, so a key at or below zero after Save means no row
            // was stored.
            if (data.MOV_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
