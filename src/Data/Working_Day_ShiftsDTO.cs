using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
   /// This is the TableMappingAttribte that is used to get the table where this object is going to get 
   /// the data from the Database.
   /// </summary>
   [Entity(typeof(iTimeBusinessLayer.Business.Working_Day_Shifts))]
   [TableMapping("Working_Day_Shifts", null, null)]
   public class Working_Day_ShiftsDTO : BaseKeyWrite<Working_Day_ShiftsDTO>, IWorking_Day_ShiftsDTO
   {
       /// <summary>
       /// The four unique-key columns together identify one shift slot: rota code, working rota day
       /// number, working day code and sequence number. Changing any of them addresses a different
       /// row.
       /// </summary>
       [TableUniqueKey]
        [DataMapping("WDS_WRD_ROT_Code", true)]
        public string WDS_WRD_ROT_Code {get;set;}
        [TableUniqueKey]
        [DataMapping("WDS_WRD_No", true)]
        public int WDS_WRD_No {get;set;}
        [TableUniqueKey]
        [DataMapping("WDS_WKD_Code", true)]
        public string WDS_WKD_Code {get;set;}
        [TableUniqueKey]
        [DataMapping("WDS_SeqNo", true)]
        public Int16 WDS_SeqNo {get;set;}
        /// <summary>
        /// The tolerances are stored as nullable DateTime values; null means no tolerance value is
        /// set.
        /// </summary>
        [DataMapping("WDS_Tolerance_Before", true)]
        public DateTime? WDS_Tolerance_Before {get;set;}
        [DataMapping("WDS_Tolerance_After", true)]
        public DateTime? WDS_Tolerance_After {get;set;}
    }
}
