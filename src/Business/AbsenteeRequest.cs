using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AbsenteeRequest class
    /// </summary>
	public class AbsenteeRequest : IEntity<AbsenteeRequestDTO>
    {
        #region Constructors
        public AbsenteeRequest()
        {
            data = new AbsenteeRequestDTO();
        }
        public AbsenteeRequest(AbsenteeRequestDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AbsenteeRequestDTO data { get; set; }

        /// <summary>
        /// Paid plus unpaid minutes; a missing value counts as zero.
        /// </summary>
        public int ABQ_Time_plus_Time_Unpaid
        {
            get { return data.ABQ_Time.GetValueOrDefault() + data.ABQ_Time_Unpaid.GetValueOrDefault(); }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Callers read ABQ_Id after saving to see whether the request was stored.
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
