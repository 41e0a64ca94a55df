/*
 * Holds one row of the Skill table, linked to the Skill business type. It records a skill code
 * against an employee clock number, with dates, level, cost and review audit columns. Both
 * constructors produce a row with the review flag and cost already set.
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
    [TableMapping("Skill")]
    [Entity(typeof(iTimeBusinessLayer.Business.Skill))]
    public class SkillDTO : BaseObject<SkillDTO>, ISkillDTO
    {
        [TableUniqueKey]
        [DataMapping("SKI_Id",false)]
        public int SKI_Id {
            get;set;
        } 
        [DataMapping("SKI_Clock_No",true)]
        public int? SKI_Clock_No {
            get;set;
        }
        [DataMapping("SKI_Code",true)]
        public int? SKI_Code {
            get;set;
        }
        [DataMapping("SKI_Date",true)]
        public DateTime? SKI_Date {
            get;set;
        }
        [DataMapping("SKI_Detail",true)]
        public string SKI_Detail {
            get;set;
        }
        [DataMapping("SKI_Review",true)]
        public DateTime? SKI_Review {
            get;set;
        }
        [DataMapping("SKI_Level",true)]
        public char? SKI_Level {
            get;set;
        }
        [DataMapping("SKI_Detail2",true)]
        public string SKI_Detail2 {
            get;set;
        }
        [DataMapping("SKI_Cost",true)]
        public decimal? SKI_Cost {
            get;set;
        }
        [DataMapping("SKI_SSK_Code",true)]
        public int? SKI_SSK_Code {
            get;set;
        }
        /// <summary>
        /// Non-nullable char, so it relies on the 'N' set in the constructor to avoid holding '\0'.
        /// SKI_Level above is nullable and stays null instead.
        /// </summary>
        [DataMapping("SKI_Reviewed",true)]
        public char SKI_Reviewed {
            get;set;
        }
        [DataMapping("SKI_AuditReviewedWho",true)]
        public string SKI_AuditReviewedWho {
            get;set;
        }
        [DataMapping("SKI_AuditReviewedWhen",true)]
        public DateTime? SKI_AuditReviewedWhen {
            get;set;
        }
        public SkillDTO() :
            base()
        {
            // Defaults to not reviewed and zero cost. The clock-number constructor runs this first
            // through this(), so new SkillDTO(42) ends with SKI_Reviewed 'N', SKI_Cost 0 and
            // SKI_Clock_No 42.
            SKI_Reviewed = 'N';
            SKI_Cost = 0;
        }
        public SkillDTO(int clockNo) :
            this()
        {
            SKI_Clock_No = clockNo;
        }
    }
}
