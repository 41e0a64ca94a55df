using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// MovementReason class
    /// </summary>
    public class MovementReason : IEntity<MovementReasonDTO>
    {
        #region Constructors
        public MovementReason()
        {
            data = new MovementReasonDTO();
        }
        public MovementReason(MovementReasonDTO dto)
        {
            data = dto;
        }
        public MovementReason(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<MovementReasonDTO>(id);
        }
        #endregion
        #region Properties
        public MovementReasonDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// MVR_ID is written, not numbered by the database: the record is inserted when no row
        /// has this id yet and updated otherwise.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
        #endregion
    }
}
