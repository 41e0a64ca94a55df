using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data;

/// <summary>
/// Holds one Working Day Companies row that pairs a WDC_WKD_Code with a WDC_CMP_Code, with the
/// integer WDC_Id marked TableUniqueKey.
/// </summary>
[DataAttributes.TableMapping("Working Day Companies")]
[Entity(typeof(Business.WorkingDayCompanies))]
public class WorkingDayCompaniesDTO : BaseObject<WorkingDayCompaniesDTO>, IData.IWorkingDayCompaniesDTO
{
    #region TableUniqueKeys
    /// <summary>
    /// Passes false to DataMapping, while both codes pass true.
    /// </summary>
    [DataAttributes.TableUniqueKey]
    [DataAttributes.DataMapping("WDC_Id", false)]
    public int WDC_Id { get; set; }
    #endregion
    #region Data Column Mappings
    [DataAttributes.DataMapping("WDC_WKD_Code", true)]
    public string WDC_WKD_Code { get; set; }

    [DataAttributes.DataMapping("WDC_CMP_Code", true)]
    public string WDC_CMP_Code { get; set; }
    #endregion
}
