/*
 * Holds one row of the "Safety Equipment" table, linked to the SafetyEquipment business type
 * through the Entity attribute. Besides the per-employee date range, code, type and three detail
 * texts, it records whether the entry was reviewed, and who reviewed it and when, in the audit
 * columns.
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
    [TableMapping("Safety Equipment")]
    [Entity(typeof(iTimeBusinessLayer.Business.SafetyEquipment))]
    public class SafetyEquipmentDTO : BaseObject<SafetyEquipmentDTO>, ISafetyEquipmentDTO
    {
        [TableUniqueKey]
        [DataMapping("SAF_Id",false)]
        public int SAF_Id {
            get;set;
        } 
        [DataMapping("SAF_Clock_No",true)]
        public int? SAF_Clock_No {
            get;set;
        }
        [DataMapping("SAF_Code",true)]
        public int? SAF_Code {
            get;set;
        }
        [DataMapping("SAF_DateFrom",true)]
        public DateTime? SAF_DateFrom {
            get;set;
        }
        [DataMapping("SAF_DateTo",true)]
        public DateTime? SAF_DateTo {
            get;set;
        }
        [DataMapping("SAF_Type",true)]
        public string SAF_Type {
            get;set;
        }
        [DataMapping("SAF_Detail",true)]
        public string SAF_Detail {
            get;set;
        }
        [DataMapping("SAF_Detail2",true)]
        public string SAF_Detail2 {
            get;set;
        }
        [DataMapping("SAF_Detail3",true)]
        public string SAF_Detail3 {
            get;set;
        }
        /// <summary>
        /// A non-nullable char that neither constructor sets, so a new object holds '\0' until a
        /// value is assigned or read from the table.
        /// </summary>
        [DataMapping("SAF_Reviewed",true)]
        public char SAF_Reviewed {
            get;set;
        }
        [DataMapping("SAF_AuditReviewedWho",true)]
        public string SAF_AuditReviewedWho {
            get;set;
        }
        [DataMapping("SAF_AuditReviewedWhen",true)]
        public DateTime? SAF_AuditReviewedWhen {
            get;set;
        }
        public SafetyEquipmentDTO() :
            base()
        {
        }
        /// <summary>
        /// Chains to this() and then stores the clock number, leaving the key, code, dates and
        /// audit fields unset.
        /// </summary>
        public SafetyEquipmentDTO(int clockNo) :
            this()
        {
            SAF_Clock_No = clockNo;
        }
    }
}
