using System;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Maps the Timed Relays table; each row is one scheduled relay operation for a terminal.
	/// </summary>
	[TableMapping("Timed Relays")]
    [Entity(typeof(iTimeBusinessLayer.Business.TimedRelays))]
    public class TimedRelaysDTO: welrobex.Common.Data.BaseObject<TimedRelaysDTO>, iTimeBusinessLayer.IData.ITimedRelaysDTO
    {
        #region Instance constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TimedRelaysDTO()
        {
        }

        /// <summary>
        /// Constructor initialises the member variables of a new
        /// child object.
        /// </summary>
        /// <param name="parentKey">
        /// The primary key of the database record represented by the
        /// parent business object.
        /// </param>
        public TimedRelaysDTO(string parentKey) : this()
        {
            // Ties the relay to its owning terminal through the parent business object's key.
            REL_TER_Code = parentKey;
            // Only the time of day is meaningful, so the date part is fixed at 1 January 1900.
            REL_Time = new DateTime(1900, 1, 1);
            // Defaults to a one-second relay pulse, matching the "Len" open/close mode set next.
            REL_Length = 1;
            REL_OpenClose = "Len";
            // New schedules drive relay number 1 unless changed.
            REL_Relay = 1;
        }
        #endregion
		#region Properties
		/// <summary>
		/// REL_Code is the non-nullable unique key; a new object leaves it at zero.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("REL_Code", false)]
		public int REL_Code { get; set; }
		[DataMapping("REL_TER_Code", true)]
		public string REL_TER_Code { get; set; }
		[DataMapping("REL_Day", true)]
		public string REL_Day { get; set; }
		[DataMapping("REL_Time", true)]
		public DateTime? REL_Time { get; set; }
		[DataMapping("REL_Length", true)]
		public int? REL_Length { get; set; }
		[DataMapping("REL_OpenClose", true)]
		public string REL_OpenClose { get; set; }
		[DataMapping("REL_Relay", true)]
		public int? REL_Relay { get; set; }
		#endregion
    }
}
