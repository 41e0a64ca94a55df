/*
 * Holds one AbsenceTypeGridDetails record as an integer GridID and a string Description, and is
 * linked to Business.SelfService.Absences.AbsenceTypeGridDetails through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data.SelfService.Absences;

[DataAttributes.TableMapping("AbsenceTypeGridDetails")]
[Entity(typeof(Business.SelfService.Absences.AbsenceTypeGridDetails))]
public class AbsenceTypeGridDetailsDTO : BaseObject<AbsenceTypeGridDetailsDTO>, IData.SelfService.Absences.IAbsenceTypeGridDetailsDTO
{
    #region TableUniqueKeys
    /// <summary>
    /// This property passes false to DataMapping, while Description passes true.
    /// </summary>
    [DataAttributes.DataMapping("GridID", false)]
    public int GridID { get; set; }
    #endregion

    #region Data Column Mappings
    [DataAttributes.DataMapping("Description", true)]
    public string Description { get; set; }
    #endregion
}
