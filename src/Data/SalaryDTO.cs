/*
 * Holds one row of the Salary table: one dated element per employee clock number, linked to the
 * Salary business type. The employer and employee amounts are nullable floats, but the
 * constructors give them a starting value.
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
    [TableMapping("Salary")]
    [Entity(typeof(iTimeBusinessLayer.Business.Salary))]
    public class SalaryDTO : BaseObject<SalaryDTO>, ISalaryDTO
    {
        [TableUniqueKey]
        [DataMapping("SLY_Id", false)]
        public int SLY_Id {
            get;set;
        } 
        [DataMapping("SLY_Clock_No",true)]
        public int? SLY_Clock_No {
            get;set;
        }
        [DataMapping("SLY_DateFrom",true)]
        public DateTime? SLY_DateFrom {
            get;set;
        }
        [DataMapping("SLY_DateTo",true)]
        public DateTime? SLY_DateTo {
            get;set;
        }
        [DataMapping("SLY_Element",true)]
        public string SLY_Element {
            get;set;
        }
        [DataMapping("SLY_Employer",true)]
        public float? SLY_Employer {
            get;set;
        }
        [DataMapping("SLY_Employee",true)]
        public float? SLY_Employee {
            get;set;
        }
        /// <summary>
        /// Nullable char, so unlike the two amounts it stays null on a new object.
        /// </summary>
        [DataMapping("SLY_Pensionable",true)]
        public char? SLY_Pensionable {
            get;set;
        }
        [DataMapping("SLY_Review",true)]
        public DateTime? SLY_Review {
            get;set;
        }
        [DataMapping("SLY_Detail",true)]
        public string SLY_Detail {
            get;set;
        }
        public SalaryDTO() :
            base()
        {
            // Starts both amounts at 0 rather than null. The clock-number constructor keeps these
            // values because it chains through this() before setting SLY_Clock_No.
            SLY_Employer = 0;
            SLY_Employee = 0;
        }
        public SalaryDTO(int clockNo) :
            this()
        {
            SLY_Clock_No = clockNo;
        }
    }
}
