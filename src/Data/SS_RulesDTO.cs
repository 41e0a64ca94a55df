using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using System.ComponentModel.DataAnnotations;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// This is the TableMappingAttribte that is used to get the table where this object is going to get 
    /// the data from the Database.
    /// </summary>
    [Entity(typeof(iTimeBusinessLayer.Business.SS_Rules))]
    [TableMapping("SS_Rules", null, null)]
    public class SS_RulesDTO : BaseObject<SS_RulesDTO>, ISS_RulesDTO
    {
        /// <summary>
        /// Each rule row belongs to one rule set through SRS_SSR_Id. The flag and the value are
        /// both stored as strings, so any parsing happens outside this class.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SRS_Id", false)]
        public int SRS_Id {get;set;}
        [DataMapping("SRS_SSR_Id", true)]
        public int SRS_SSR_Id {get;set;}
        [DataMapping("SRS_Flag", true)]
        public string SRS_Flag {get;set;}
        [DataMapping("SRS_Value", true)]
        public string SRS_Value {get;set;}
        public SS_RulesDTO() : base()
        {
        }
    }
}
