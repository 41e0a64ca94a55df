/*
 * Carrier for employee match columns. Unlike its neighbours it has no TableMapping and does not
 * derive from BaseObject; its properties are filled through their DataMapping names and the Entity
 * link to EmployeeMatch.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.EmployeeMatch))]
    public class EmployeeMatchDTO : iTimeBusinessLayer.IData.IEmployeeMatchDTO
    {
        #region Properties
        [DataMapping("MAT_EmpID")]
        public Int32 MAT_EmpID { get; set; }

        [DataMapping("MAT_ClockNumber")]
        public Int32 MAT_ClockNumber { get; set; }

        /// <summary>
        /// The property name and the column name differ here: MAT_BadgeID is filled from the
        /// EMP_Badge_Id column, so renaming either side must keep the attribute string intact.
        /// </summary>
        [DataMapping("EMP_Badge_Id")]
        public string MAT_BadgeID { get; set; }

        [DataMapping("MAT_Forename1")]
        public string MAT_Forename1 { get; set; }

        [DataMapping("MAT_Forename2")]
        public string MAT_Forename2 { get; set; }
        [DataMapping("MAT_CMP_Code")]
        public string MAT_CMP_Code { get; set; }

        [DataMapping("MAT_CMP_Name")]
        public string MAT_CMP_Name { get; set; }

        [DataMapping("MAT_NIN")]
        public string MAT_NIN { get; set; }

        [DataMapping("MAT_WPN")]
        public string MAT_WPN { get; set; }

        [DataMapping("MAT_BankSortCode")]
        public string MAT_BankSortCode { get; set; }

        [DataMapping("MAT_BankAccountNo")]
        public string MAT_BankAccountNo { get; set; }

        /// <summary>
        /// This is nullable, so a missing leaving date stays null instead of turning into a default
        /// DateTime.
        /// </summary>
        [DataMapping("MAT_LeavingDate")]
        public DateTime? MAT_LeavingDate { get; set; }
        #endregion
    }
}
