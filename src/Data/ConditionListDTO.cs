/*
 * Maps a row of the Condition List table to an integer key, CNL_Code, and its name, links it to
 * the ConditionList entity through the Entity attribute, and builds it on BaseObject.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Data
{
    #region Conditions
    [TableMapping("Condition List")]
    [Entity(typeof(ConditionList))]
    public class ConditionListDTO : BaseObject<ConditionListDTO>, IConditionListDTO
    {
        #region Field Mappings
        [TableUniqueKey()]
        [DataMapping("CNL_Code", false)]
        public Int32 CNL_Code { get; set; }


        [DataMapping("CNL_Name", true)]
        public string CNL_Name { get; set; }
        #endregion
    }
    #endregion
}
