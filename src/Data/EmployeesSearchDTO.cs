/*
 * Carries one employee row for a search, pairing employee fields with names whose mappings carry
 * "Companies", "Cost Centres", "Departments" and "Sub Departments". The class has no base class,
 * TableMapping or TableUniqueKey, so it declares no table or key of its own. Only its DataMapping
 * attributes and the Entity link describe it. Every property is a field with a getter and a setter
 * that stores the value as given, with no checks or conversions.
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
    [Entity(typeof(EmployeesSearch))]
    public class EmployeesSearchDTO : IEmployeesSearchDTO
    {


        #region Methods and Properties

        #region EMP_ClockNumber
        /// <summary>
        /// An int, so an unset clock number reads as 0 rather than null. EMP_Number below is a
        /// separate string value.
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



        #region EMP_Badge_Id
        /// <summary>
        /// Stored as given, and null until assigned, like every string property in this class.
        /// </summary>
        private string _EMP_Badge_Id;
        [DataMapping("EMP_Badge_Id", true, false, "Employees")]
        public string EMP_Badge_Id
        {
            get
            {
                return this._EMP_Badge_Id;
            }
            set
            {

                this._EMP_Badge_Id = value;
            }
        }
        #endregion



        #region EMP_Badge_Id2
        /// <summary>
        /// A second, independent badge string. Nothing here keeps it in step with EMP_Badge_Id or
        /// requires it to differ.
        /// </summary>
        private string _EMP_Badge_Id2;
        [DataMapping("EMP_Badge_Id2", true, false, "Employees")]
        public string EMP_Badge_Id2
        {
            get
            {
                return this._EMP_Badge_Id2;
            }
            set
            {

                this._EMP_Badge_Id2 = value;
            }
        }
        #endregion



        #region EMP_Number
        /// <summary>
        /// Held as a string, so leading zeros or letters survive as they were assigned. It is not
        /// derived from EMP_ClockNumber.
        /// </summary>
        private string _EMP_Number;
        [DataMapping("EMP_Number", true, false, "Employees")]
        public string EMP_Number
        {
            get
            {
                return this._EMP_Number;
            }
            set
            {

                this._EMP_Number = value;
            }
        }
        #endregion



        #region EMP_Forename
        private string _EMP_Forename;
        [DataMapping("EMP_Forename", true, false, "Employees")]
        public string EMP_Forename
        {
            get
            {
                return this._EMP_Forename;
            }
            set
            {

                this._EMP_Forename = value;
            }
        }
        #endregion



        #region EMP_Surname
        private string _EMP_Surname;
        [DataMapping("EMP_Surname", true, false, "Employees")]
        public string EMP_Surname
        {
            get
            {
                return this._EMP_Surname;
            }
            set
            {

                this._EMP_Surname = value;
            }
        }
        #endregion



        #region EMP_Payroll_No
        /// <summary>
        /// Kept as text alongside EMP_Number and EMP_ClockNumber, and the setter does no trimming
        /// or formatting.
        /// </summary>
        private string _EMP_Payroll_No;
        [DataMapping("EMP_Payroll_No", true, false, "Employees")]
        public string EMP_Payroll_No
        {
            get
            {
                return this._EMP_Payroll_No;
            }
            set
            {

                this._EMP_Payroll_No = value;
            }
        }
        #endregion



        #region EMP_Left_Date
        /// <summary>
        /// The only nullable value in the class. Null means no date is held, whereas a non-nullable
        /// DateTime would fall back to DateTime.MinValue.
        /// </summary>
        private DateTime? _EMP_Left_Date;
        [DataMapping("EMP_Left_Date", true, false, "Employees")]
        public DateTime? EMP_Left_Date
        {
            get
            {
                return this._EMP_Left_Date;
            }
            set
            {

                this._EMP_Left_Date = value;
            }
        }
        #endregion









        #region EMP_CMP_Code
        /// <summary>
        /// Tagged "Employees" like the fields above, while CMP_Name below is tagged "Companies".
        /// Nothing in this class checks that the two agree.
        /// </summary>
        private string _EMP_CMP_Code;
        [DataMapping("EMP_CMP_Code", true, false, "Employees")]
        public string EMP_CMP_Code
        {
            get
            {
                return this._EMP_CMP_Code;
            }
            set
            {

                this._EMP_CMP_Code = value;
            }
        }
        #endregion



        #region CMP_Name
        /// <summary>
        /// The fourth mapping argument switches to "Companies" here, and the setter accepts null or
        /// empty names unchanged.
        /// </summary>
        private string _CMP_Name;
        [DataMapping("CMP_Name", true, false, "Companies")]
        public string CMP_Name
        {
            get
            {
                return this._CMP_Name;
            }
            set
            {

                this._CMP_Name = value;
            }
        }
        #endregion



        #region EMP_CC_Code
        /// <summary>
        /// Like EMP_CMP_Code, EMP_DEP_Code and EMP_SUB_DEP_Code, this code is tagged "Employees".
        /// The name property after it is tagged with another table, here "Cost Centres".
        /// </summary>
        private string _EMP_CC_Code;
        [DataMapping("EMP_CC_Code", true, false, "Employees")]
        public string EMP_CC_Code
        {
            get
            {
                return this._EMP_CC_Code;
            }
            set
            {

                this._EMP_CC_Code = value;
            }
        }
        #endregion



        #region CC_Name
        /// <summary>
        /// Tagged "Cost Centres", and stays null if no value is assigned.
        /// </summary>
        private string _CC_Name;
        [DataMapping("CC_Name", true, false, "Cost Centres")]
        public string CC_Name
        {
            get
            {
                return this._CC_Name;
            }
            set
            {

                this._CC_Name = value;
            }
        }
        #endregion



        #region EMP_DEP_Code
        /// <summary>
        /// Tagged "Employees", while DEP_Name below is tagged "Departments".
        /// </summary>
        private string _EMP_DEP_Code;
        [DataMapping("EMP_DEP_Code", true, false, "Employees")]
        public string EMP_DEP_Code
        {
            get
            {
                return this._EMP_DEP_Code;
            }
            set
            {

                this._EMP_DEP_Code = value;
            }
        }
        #endregion



        #region DEP_Name
        /// <summary>
        /// Tagged "Departments", and null until assigned.
        /// </summary>
        private string _DEP_Name;
        [DataMapping("DEP_Name", true, false, "Departments")]
        public string DEP_Name
        {
            get
            {
                return this._DEP_Name;
            }
            set
            {

                this._DEP_Name = value;
            }
        }
        #endregion



        #region EMP_SUB_DEP_Code
        /// <summary>
        /// Tagged "Employees", while SDP_Name below is tagged "Sub Departments".
        /// </summary>
        private string _EMP_SUB_DEP_Code;
        [DataMapping("EMP_SUB_DEP_Code", true, false, "Employees")]
        public string EMP_SUB_DEP_Code
        {
            get
            {
                return this._EMP_SUB_DEP_Code;
            }
            set
            {

                this._EMP_SUB_DEP_Code = value;
            }
        }
        #endregion



        #region SDP_Name
        /// <summary>
        /// The last property of the class, tagged "Sub Departments". Like the other names it is a
        /// plain string with no length check.
        /// </summary>
        private string _SDP_Name;
        [DataMapping("SDP_Name", true, false, "Sub Departments")]
        public string SDP_Name
        {
            get
            {
                return this._SDP_Name;
            }
            set
            {

                this._SDP_Name = value;
            }
        }
        #endregion
        #endregion


    }
}
