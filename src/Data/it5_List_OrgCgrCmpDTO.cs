/*
 * Carries one row that puts an ORG ID and name, a CGR ID and name, and a CMP code and name side by
 * side, with no BaseObject base class or TableMapping.
 */
namespace iTimeBusinessLayer.Data;

[Entity(typeof(Business.it5_List_OrgCgrCmp))]
public class it5_List_OrgCgrCmpDTO : IData.Iit5_List_OrgCgrCmpDTO
{
    #region Data Column Mappings
    [DataAttributes.DataMapping("ORG_ID", true)]
    public int ORG_ID { get; set; }

    [DataAttributes.DataMapping("ORG_Name", true)]
    public string ORG_Name { get; set; }

    /// <summary>
    /// This is nullable, so an unset value stays null, while ORG_ID would read as 0.
    /// </summary>
    [DataAttributes.DataMapping("CGR_ID", true)]
    public int? CGR_ID { get; set; }

    [DataAttributes.DataMapping("CGR_Name", true)]
    public string CGR_Name { get; set; }

    [DataAttributes.DataMapping("CMP_Code", true)]
    public string CMP_Code { get; set; }

    [DataAttributes.DataMapping("CMP_Name", true)]
    public string CMP_Name { get; set; }
    #endregion
}
