/*
 * Holds one row of the "Job History" table as a plain property bag, with one property per column
 * named in its DataMapping attribute, and ties it to the JobHistory business type through the
 * Entity attribute. The base class and the attributes carry the mapping. The class itself only
 * stores values and, through its second constructor, presets the clock number.
 */
using System;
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
    [TableMapping("Job History")]
    [Entity(typeof(iTimeBusinessLayer.Business.JobHistory))]
    public class JobHistoryDTO : BaseObject<JobHistoryDTO>, IJobHistoryDTO
    {
        /// <summary>
        /// JBH_Id is the only column marked as the table key, and it is the only mapping here
        /// passed false; every other column is passed true.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("JBH_Id",false)]
        public int JBH_Id {
            get;set;
        } 
        [DataMapping("JBH_Clock_No",true)]
        public int? JBH_Clock_No {
            get;set;
        }
        [DataMapping("JBH_DateFrom",true)]
        public DateTime? JBH_DateFrom {
            get;set;
        }
        [DataMapping("JBH_DateTo",true)]
        public DateTime? JBH_DateTo {
            get;set;
        }
        [DataMapping("JBH_Type",true)]
        public string JBH_Type {
            get;set;
        }
        [DataMapping("JBH_Detail",true)]
        public string JBH_Detail {
            get;set;
        }
        [DataMapping("JBH_Detail2",true)]
        public string JBH_Detail2 {
            get;set;
        }
        [DataMapping("JBH_Detail3",true)]
        public string JBH_Detail3 {
            get;set;
        }
        [DataMapping("JBH_SDP_Code",true)]
        public string JBH_SDP_Code {
            get;set;
        }
        [DataMapping("JBH_CC_Code",true)]
        public string JBH_CC_Code {
            get;set;
        }
        [DataMapping("JBH_JBT_Code",true)]
        public int? JBH_JBT_Code {
            get;set;
        }
        public JobHistoryDTO() :
            base()
        {
        }
        /// <summary>
        /// Chains through this(), so any setup in the parameterless constructor runs before the
        /// clock number is stored; every other column stays at its default.
        /// </summary>
        public JobHistoryDTO(int clockNo) :
            this()
        {
            JBH_Clock_No = clockNo;
        }
    }
}
