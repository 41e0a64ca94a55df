/*
 * Holds a GCW_GPC_Id integer and a GCW_Code string from the table named with spaces, Group Cover
 * Working Days; neither property carries TableUniqueKey.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data.SelfService;

[DataAttributes.TableMapping("Group Cover Working Days")]
[Entity(typeof(Business.SelfService.GroupCoverWorkingDays))]
public class GroupCoverWorkingDaysDTO : BaseObject<GroupCoverWorkingDaysDTO>, IData.SelfService.IGroupCoverWorkingDaysDTO
{
    #region Data Column Mappings
    [DataAttributes.DataMapping("GCW_GPC_Id", true)]
    public int GCW_GPC_Id { get; set; }

    [DataAttributes.DataMapping("GCW_Code", true)]
    public string GCW_Code { get; set; }
    #endregion
}
