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
   [Entity(typeof(iTimeBusinessLayer.Business.Link_SS2HLT))]
   [TableMapping("Link_SS2HLT", null, null)]
   public class Link_SS2HLTDTO : BaseObject<Link_SS2HLTDTO>, ILink_SS2HLTDTO
   {
       /// <summary>
       /// This is a pure link row: the rule set id and the code together form the key, so each
       /// pairing can exist only once.
       /// </summary>
       [TableUniqueKey]
        [DataMapping("LS2HLT_SSR_Id", true)]
        public int LS2HLT_SSR_Id {get;set;}
        [TableUniqueKey]
        [DataMapping("LS2HLT_HLT_Code", true)]
        public int LS2HLT_HLT_Code {get;set;}
    }
}
