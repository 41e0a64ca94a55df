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
   [Entity(typeof(iTimeBusinessLayer.Business.WorkingPlan))]
   [TableMapping("Working Plan", null, null)]
   public class WorkingPlanDTO : BaseKeyWrite<WorkingPlanDTO>, IWorkingPlanDTO
   {
       /// <summary>
       /// WOP_Code is the key that WOD_WOP_Code in plan days refers to.
       /// </summary>
       [TableUniqueKey]
        [DataMapping("WOP_Code", true)]
        public string WOP_Code {get;set;}
        [DataMapping("WOP_Name", true)]
        public string WOP_Name {get;set;}
        [DataMapping("WOP_Date", true)]
        public DateTime? WOP_Date {get;set;}
        [DataMapping("WOP_Days", true)]
        public int? WOP_Days {get;set;}

        /// <summary>
        /// A new plan defaults to a length of 1 day rather than null. WOP_Date stays null until it
        /// is set.
        /// </summary>
        public WorkingPlanDTO()
        {
            WOP_Days = 1;
        }
    }
}
