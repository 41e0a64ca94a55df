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
    [Entity(typeof(iTimeBusinessLayer.Business.SS_RuleSet))]
    [TableMapping("SS_RuleSet", null, null)]
    public class SS_RuleSetDTO : BaseObject<SS_RuleSetDTO>, ISS_RuleSetDTO
   {
       /// <summary>
       /// SSR_Id is the id that exception periods, rules and holiday-type links refer to.
       /// </summary>
       [TableUniqueKey]
        [DataMapping("SSR_Id", false)]
        public int SSR_Id {get;set;}
       [DataMapping("SSR_Name", true)]
        public string SSR_Name {get;set;}
    }
}
