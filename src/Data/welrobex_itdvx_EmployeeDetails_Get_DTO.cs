/*
 * Receives one employee-details row holding company, department and sub-department codes, the
 * employee's names, shift date and clocked-in flag, plus rota and working-day fields. Unlike the
 * other DTOs here, it has no TableMapping, implements no interface, and none of its DataMapping
 * attributes names a table.
 */
namespace iTimeBusinessLayer.Data
{
    using iTimeBusinessLayer.Helper;
    using welrobex.Common.Data.DataAttributes;
    using System;
    using iTimeBusinessLayer.Business;

    [Entity(typeof(welrobex_itdvx_EmployeeDetails_Get))]
    public class welrobex_itdvx_EmployeeDetails_Get_DTO
    {
        [DataMapping(WriteToDatabase = true)]
        public string EMP_CMP_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string EMP_DEP_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string EMP_SUB_DEP_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string EMP_Surname { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string EMP_Forename { get; set; }
        /// <summary>
        /// The DateTime and char properties in this class are non-nullable. A value that is never
        /// set stays at DateTime.MinValue or '\0', and there is no way to hold a null.
        /// </summary>
        [DataMapping(WriteToDatabase = true)]
        public DateTime EMP_Shift_Date { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public char EMP_Clocked_In { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string CC_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string CC_Name { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string EMP_ROT_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public char ROT_IsRSASiteRota { get; set; }
        /// <summary>
        /// WRD_No is a plain int, so a value that is never set reads as 0.
        /// </summary>
        [DataMapping(WriteToDatabase = true)]
        public int WRD_No { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public DateTime WKD_Start { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public DateTime WKD_Finish { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string WKD_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string WKD_Name { get; set; }
    }
}
