/*
 * Gives a TimedRelaysDTO record the entity shape that the generic Wrap helpers expect: a
 * parameterless constructor and a settable data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TimedRelays class
    /// </summary>
	public class TimedRelays : IEntity<TimedRelaysDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts with a fresh blank record, so data is never null right after this constructor.
        /// </summary>
        public TimedRelays()
        {
            data = new TimedRelaysDTO();
        }
        public TimedRelays(TimedRelaysDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TimedRelaysDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
