/*
 * Maps rows of the Appraisal List table onto an int-keyed object through its TableMapping and
 * DataMapping attributes, and links it to the AppraisalList business type through the Entity
 * attribute.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Appraisal List", null, null)]
    [Entity(typeof(AppraisalList))]
    public class AppraisalListDTO : BaseObject<AppraisalListDTO>, iTimeBusinessLayer.IData.IAppraisalListDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("APL_Code", false, false, null, null)]
        public int APL_Code { get; set; }
        [DataMapping("APL_Name", true, false, null, null)]
        public string APL_Name { get; set; }
        /// <summary>
        /// Sets nothing, so APL_Code starts at 0 and APL_Name starts null.
        /// </summary>
        public AppraisalListDTO()
        {
            
        }   
    }
}
