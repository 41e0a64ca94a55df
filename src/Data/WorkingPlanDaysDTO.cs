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
   [Entity(typeof(iTimeBusinessLayer.Business.WorkingPlanDays))]
   [TableMapping("Working Plan Days", null, null)]
   public class WorkingPlanDaysDTO : BaseKeyWrite<WorkingPlanDaysDTO>, IWorkingPlanDaysDTO
   {
       /// <summary>
       /// The plan code and day number together form the key, so each plan holds at most one row
       /// per day number.
       /// </summary>
       [TableUniqueKey]
        [DataMapping("WOD_WOP_Code", true)]
        public string WOD_WOP_Code {get;set;}
        [TableUniqueKey]
        [DataMapping("WOD_No", true)]
        public int WOD_No {get;set;}
        /// <summary>
        /// This is not part of the key, so the plan day code can be changed without changing the
        /// row's identity.
        /// </summary>
        [DataMapping("WOD_WPD_Code", true)]
        public string WOD_WPD_Code {get;set;}
    }
}
