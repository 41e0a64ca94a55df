/*
 * Holds a single CMPCODE string and implements only its interface, with no BaseObject base class
 * and no TableMapping.
 */
namespace iTimeBusinessLayer.Data;

[Entity(typeof(Business.welrobex_TV5LinkedCompanies))]
public class isys_TV5LinkedCompaniesDTO : IData.Iisys_TV5LinkedCompaniesDTO
{
    #region Data Column Mappings
    [DataAttributes.DataMapping("CMPCODE", true)]
    public string CMPCODE { get; set; }
    #endregion
}
