/*
 * Maps a row of the Cost Centre Groups table, keyed on the string CCG_Code, to its name, links it
 * to the CostCentreGroups entity, and builds it on BaseKeyWrite like the Companies and Clocking
 * Records mappings.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;


namespace iTimeBusinessLayer.Data
{
    #region Cost Centre Groups
    [TableMapping("Cost Centre Groups")]
    [Entity(typeof(CostCentreGroups))]
    public class CostCentreGroupsDTO : BaseKeyWrite<CostCentreGroupsDTO>, ICostCentreGroupsDTO
    {
        #region Field Mapping

        [TableUniqueKey()]
        [DataMapping("CCG_Code", true)]
        public string CCG_Code { get; set; }



        [DataMapping("CCG_Name", true)]
        public string CCG_Name { get; set; }

        #endregion
    }
    #endregion
}
