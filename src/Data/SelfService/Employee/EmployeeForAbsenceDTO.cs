using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData.SelfService.Employee;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data.SelfService.Employee
{
    /// <summary>
    /// Used when loading the data for the employee who wants to request an absence.
    /// </summary>
    [TableMapping("Employees")]
    [Entity(typeof(Employees))]
    public class EmployeeForAbsenceDTO : IEmployeeForAbsenceDTO
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        /// <remarks>
        /// EMP_ClockNumber
        /// </remarks>
        [TableUniqueKey]
        [DataMapping("EMP_ClockNumber", false)]
        public int EMP_ClockNumber { get; set; }

        /// <summary>
        /// EMP_Email
        /// </summary>
        [DataMapping("EMP_Email")]
        public string EMP_Email { get; set; }

        /// <summary>
        /// EMP_Email2
        /// </summary>
        [DataMapping("EMP_Email2")]
        public string EMP_Email2 { get; set; }

        /// <summary>
        /// EMP_CC_Code
        /// </summary>
        [DataMapping("EMP_CC_Code")]
        public string EMP_CC_Code { get; set; }

        /// <summary>
        /// EMP_CMP_Code
        /// </summary>
        [DataMapping("EMP_CMP_Code")]
        public string EMP_CMP_Code { get; set; }

        /// <summary>
        /// EMP_DEP_Code
        /// </summary>
        [DataMapping("EMP_DEP_Code")]
        public string EMP_DEP_Code { get; set; }

        /// <summary>
        /// EMP_SUB_DEP_Code
        /// </summary>
        [DataMapping("EMP_SUB_DEP_Code")]
        public string EMP_SUB_DEP_Code { get; set; }

        /// <summary>
        /// EMP_Forename
        /// </summary>
        [DataMapping("EMP_Forename")]
        public string EMP_Forename { get; set; }

        /// <summary>
        /// EMP_HolidayHours_Total
        /// </summary>
        [DataMapping("EMP_HolidayHours_Total")]
        public Nullable<DateTime> EMP_HolidayHours_Total { get; set; }

        /// <summary>
        /// EMP_HolidayHours_AM
        /// </summary>
        [DataMapping("EMP_HolidayHours_AM")]
        public Nullable<DateTime> EMP_HolidayHours_AM { get; set; }

        /// <summary>
        /// EMP_HolidayHours_PM
        /// </summary>
        [DataMapping("EMP_HolidayHours_PM")]
        public Nullable<DateTime> EMP_HolidayHours_PM { get; set; }

        /// <summary>
        /// EMP_Hourly_Rate
        /// </summary>
        [DataMapping("EMP_Hourly_Rate")]
        public Nullable<decimal> EMP_Hourly_Rate { get; set; }

        /// <summary>
        /// EMP_Join_Date
        /// </summary>
        [DataMapping("EMP_Join_Date")]
        public Nullable<DateTime> EMP_Join_Date { get; set; }

        /// <summary>
        /// EMP_ROT_Code
        /// </summary>
        [DataMapping("EMP_ROT_Code")]
        public string EMP_ROT_Code { get; set; }

        /// <summary>
        /// EMP_Shift_Date
        /// </summary>
        [DataMapping("EMP_Shift_Date")]
        public Nullable<DateTime> EMP_Shift_Date { get; set; }

        /// <summary>
        /// EMP_Surname
        /// </summary>
        [DataMapping("EMP_Surname")]
        public string EMP_Surname { get; set; }

        /// <summary>
        /// EMP_SS_RuleSet
        /// </summary>
        [DataMapping("EMP_SS_RuleSet")]
        public Nullable<int> EMP_SS_RuleSet { get; set; }

        /// <summary>
        /// EMP_Pay_Select
        /// </summary>
        [DataMapping("EMP_Pay_Select")]
        public char? EMP_Pay_Select { get; set; }

        /// <summary>
        /// EMP_Badge_Id
        /// </summary>
        [DataMapping("EMP_Badge_Id")]
        public string EMP_Badge_Id { get; set; }

        /// <summary>
        /// LOK_Date
        /// </summary>
        [DataMapping("LOK_Date")]
        public DateTime LockDate { get; set; }
    }
}
