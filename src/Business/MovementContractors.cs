using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// MovementContractors class
    /// </summary>
    public class MovementContractors : IEntity<MovementContractorsDTO>
    {
        #region Constructors
        public MovementContractors()
        {
            data = new MovementContractorsDTO();
        }
        public MovementContractors(MovementContractorsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public MovementContractorsDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // The database numbers the key, so a key at or below zero after Save means no row
            // was stored.
            if (data.MVC_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
