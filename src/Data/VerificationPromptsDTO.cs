/*
 * Maps one row of the "Verification Prompts" table to the VerificationPrompts business entity: an
 * integer unique key and the prompt's file name.
 */
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Verification Prompts")]
    [Entity(typeof(iTimeBusinessLayer.Business.VerificationPrompts))]
    public class VerificationPromptsDTO: welrobex.Common.Data.BaseObject<VerificationPromptsDTO>, iTimeBusinessLayer.IData.IVerificationPromptsDTO
    {
		#region Properties
		/// <summary>
		/// VerificationPromptID is the one column here whose DataMapping second argument is false.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("VerificationPromptID", false)]
		public int VerificationPromptID { get; set; }
		[DataMapping("PromptFilename", true)]
		public string PromptFilename { get; set; }
		#endregion
    }
}
