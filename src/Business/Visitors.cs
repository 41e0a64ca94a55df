/*
 * Wraps one VisitorsDTO record, either found by clock number through the data layer or supplied by
 * the caller, and saves it back on request.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Visitors class
    /// </summary>
	public class Visitors : IEntity<VisitorsDTO>
    {
        #region Constructors
        public Visitors()
        {
            data = new VisitorsDTO();
        }
        public Visitors(VisitorsDTO dto)
        {
            data = dto;
        }
        public Visitors(int clockNo)
        {
            data = DataLayer.GetDataLayer.GetObject<VisitorsDTO>(clockNo);
        }
        #endregion
        #region Properties
        public VisitorsDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Saves whatever record data holds at the time of the call.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
