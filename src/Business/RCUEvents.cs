using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// RCUEvents class
    /// </summary>
    public class RCUEvents : IEntity<RCUEventsDTO>
    {
        #region Constructors
        public RCUEvents()
        {
            data = new RCUEventsDTO();
        }
        public RCUEvents(RCUEventsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public RCUEventsDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// A failed insert is not raised here: the callers read Event_Id afterwards and report
        /// failure through their own return value.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
