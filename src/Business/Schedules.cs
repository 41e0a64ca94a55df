/*
 * Wraps a SchedulesDTO as an IEntity, holding an empty DTO, the one given, or one read through the
 * data layer by its string code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Schedules class
    /// </summary>
    public class Schedules : IEntity<SchedulesDTO>
    {
        #region Constructors
        public Schedules()
        {
            data = new SchedulesDTO();
        }
        public Schedules(SchedulesDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Asks the data layer for the SchedulesDTO whose key is code and stores whatever GetObject
        /// returns in data.
        /// </summary>
        public Schedules(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<SchedulesDTO>(code);
        }
        #endregion
        #region Properties
        public SchedulesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
