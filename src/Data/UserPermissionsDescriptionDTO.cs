/*
 * Extends the User Permissions row mapping from UserPermissionsDTO with two string columns,
 * USP_Code_Description and USP_Type_Description, both mapped with no table tag.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
	[TableMappingAttribute("User Permissions")]
	[Entity(typeof(UserPermissionsDescription))]
	public class UserPermissionsDescriptionDTO : UserPermissionsDTO, IUserPermissionsDescriptionDTO
	{
		[DataMappingAttribute("USP_Code_Description", true, false)]
		public string USP_Code_Description { get; set; }

		[DataMappingAttribute("USP_Type_Description", true, false)]
		public string USP_Type_Description { get; set; }
	}
}
