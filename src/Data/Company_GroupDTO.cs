/*
 * Maps a row of the Company_Group table, keyed on the integer CGR_ID, to its name and one custom
 * date, and links it to the Company_Group entity. It derives from BaseObject rather than the
 * BaseKeyWrite base that some other mappings here use.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Data
{
    #region Company Group
    [TableMapping("Company_Group")]
    [Entity(typeof(Company_Group))]
    public class Company_GroupDTO : BaseObject<Company_GroupDTO>, ICompany_GroupDTO
    {
        #region Field Mappings
        [TableUniqueKey()]
        [DataMapping("CGR_ID", false)]
        public Int32 CGR_ID { get; set; }

        [DataMapping("CGR_Name", true)]
        public string CGR_Name { get; set; }

        [DataMapping("CGR_CustomDate1", true)]
        public DateTime? CGR_CustomDate1 { get; set; }
        #endregion
    }
    #endregion
}
