/*
 * Describes one Buttons row keyed by the string BTN_Code, with a name, an activity code and a
 * start/finish string. It derives from BaseKeyWrite instead of BaseObject.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Buttons", null, null)]
	[Entity(typeof(Buttons))]
	public class ButtonsDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<ButtonsDTO>, iTimeBusinessLayer.IData.IButtonsDTO
	{
		// Table Key
		[TableUniqueKey]
		[DataMapping("BTN_Code", true, false, null, null)]
		public string BTN_Code { get; set; }
		[DataMapping("BTN_Name", true, false, null, null)]
		public string BTN_Name { get; set; }
		[DataMapping("BTN_ACT_Code", true, false, null, null)]
		public string BTN_ACT_Code { get; set; }
		[DataMapping("BTN_StartFinish", true, false, null, null)]
		public string BTN_StartFinish { get; set; }

		/// <summary>
		/// No defaults are set, so every column starts null.
		/// </summary>
		public ButtonsDTO()
		{
		}	
	}
}
