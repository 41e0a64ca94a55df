/*
 * Holds one task row, tagged with an Entity attribute naming FCTasks and a TableMapping to
 * Fc_Tasks. It extends BaseObject<FCTasksDTO> and implements IFCTasksDTO. Each task ties an
 * employee clock number to a status, person type, badge id, task type and two codes.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(FCTasks))]
	[TableMapping("Fc_Tasks")]
	public class FCTasksDTO : BaseObject<FCTasksDTO>, IFCTasksDTO
	{
		/// <summary>
		/// FCT_ID is the unique key and the only property mapped with false as its second argument.
		/// </summary>
		[DataMapping("FCT_ID", false)]
		[TableUniqueKey()]
		public int FCT_ID { get; set; }

		[DataMapping("FCT_EMP_ClockNo", true)]
		public int FCT_EMP_ClockNo { get; set; }

		/// <summary>
		/// Status is a non-nullable char, while the update time is nullable and stays null until
		/// set.
		/// </summary>
		[DataMapping("FCT_Status", true)]
		public char FCT_Status { get; set; }

		[DataMapping("FCT_DateTimeUpdated", true)]
		public DateTime? FCT_DateTimeUpdated { get; set; }

		[DataMapping("FCT_Person_Type", true)]
		public string FCT_Person_Type { get; set; }

		[DataMapping("FCT_Badge_ID", true)]
		public string FCT_Badge_ID { get; set; }

		[DataMapping("FCT_ACS_Code", true)]
		public string FCT_ACS_Code { get; set; }

		[DataMapping("FCT_Task_Type", true)]
		public string FCT_Task_Type { get; set; }

		[DataMapping("FCT_TEG_Code", true)]
		public string FCT_TEG_Code { get; set; }
	}
}
