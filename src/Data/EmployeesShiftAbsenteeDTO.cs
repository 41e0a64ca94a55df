/*
 * Holds an employee clock number with a shift's code and date and, where present, two values
 * tagged "Absentee Records". It declares no base class, TableMapping or key. Each property is a
 * stored field returned as set.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(EmployeesShiftAbsentee))]
    public class EmployeesShiftAbsenteeDTO : IEmployeesShiftAbsenteeDTO
    {
        #region Methods and Properties

        #region EMP_ClockNumber
        /// <summary>
        /// Non-nullable, so an unset value reads as 0.
        /// </summary>
        private int _EMP_ClockNumber;
        [DataMapping("EMP_ClockNumber", true, false, "Employees")]
        public int EMP_ClockNumber
        {
            get
            {
                return this._EMP_ClockNumber;
            }
            set
            {
                           
                this._EMP_ClockNumber = value;
            }
        }
        #endregion



        #region SHR_WKD_Code
        private string _SHR_WKD_Code;
        [DataMapping("SHR_WKD_Code", true, false, "Shift_Records")]
        public string SHR_WKD_Code
        {
            get
            {
                return this._SHR_WKD_Code;
            }
            set
            {
                           
                this._SHR_WKD_Code = value;
            }
        }
        #endregion



        #region SHR_Shift_Date
        /// <summary>
        /// A non-nullable DateTime, so if it is never set it reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _SHR_Shift_Date;
        [DataMapping("SHR_Shift_Date", true, false, "Shift_Records")]
        public DateTime SHR_Shift_Date
        {
            get
            {
                return this._SHR_Shift_Date;
            }
            set
            {
                           
                this._SHR_Shift_Date = value;
            }
        }
        #endregion



        #region ABR_Code
        /// <summary>
        /// Nullable, like ABR_Days. These two "Absentee Records" properties are the only ones here
        /// that can hold null, so an object can lack those values while the shift fields still hold
        /// data.
        /// </summary>
        private int? _ABR_Code;
        [DataMapping("ABR_Code", true, false, "Absentee Records")]
        public int? ABR_Code
        {
            get
            {
                return this._ABR_Code;
            }
            set
            {
                           
                this._ABR_Code = value;
            }
        }
        #endregion



        #region ABR_Days
        /// <summary>
        /// A float holds fractions such as 0.5 exactly, but values like 0.1 only approximately.
        /// Sums of days can therefore drift slightly when compared.
        /// </summary>
        private float? _ABR_Days;
        [DataMapping("ABR_Days", true, false, "Absentee Records")]
        public float? ABR_Days
        {
            get
            {
                return this._ABR_Days;
            }
            set
            {
                           
                this._ABR_Days = value;
            }
        }
        #endregion
        #endregion


    }
}
