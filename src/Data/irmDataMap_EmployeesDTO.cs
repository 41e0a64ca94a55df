/*
 * Maps the "irmDataMap_Employees" table, keyed on EMP_ClockNumber alone, with an int action, a
 * company id, a table-type char and three strings. It derives from BaseKeyWrite. Every property is
 * a field whose setter stores the value as given.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("irmDataMap_Employees", null)]
    [Entity(typeof(irmDataMap_Employees))]
    public class irmDataMap_EmployeesDTO : Helper.BaseKeyWrite<irmDataMap_EmployeesDTO>, IirmDataMap_EmployeesDTO
    {
        #region Methods and Properties
        #region EMP_ClockNumber
        /// <summary>
        /// The single TableUniqueKey. It is non-nullable, so an unset clock number reads as 0.
        /// </summary>
        private int _EMP_ClockNumber;
        [TableUniqueKey]
        [DataMapping("EMP_ClockNumber", true, false)]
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

        #region irmAction
        /// <summary>
        /// A plain int. This class defines no named values for it and accepts any number, including
        /// negatives.
        /// </summary>
        private int _irmAction;
        [DataMapping("irmAction", true, false)]
        public int irmAction
        {
            get
            {
                return this._irmAction;
            }
            set
            {
                
                this._irmAction = value;
            }
        }
        #endregion

        #region reslinkCompanyID
        /// <summary>
        /// Not part of the key here, unlike IRM_ReslinkCompanyID in irmConfigDTO. An unset value
        /// reads as 0.
        /// </summary>
        private int _reslinkCompanyID;
        [DataMapping("reslinkCompanyID", true, false)]
        public int reslinkCompanyID
        {
            get
            {
                return this._reslinkCompanyID;
            }
            set
            {
                
                this._reslinkCompanyID = value;
            }
        }
        #endregion

        #region reslinkTableType
        /// <summary>
        /// A non-nullable char, so an unset value is '\0', not null, and any character is accepted.
        /// </summary>
        private char _reslinkTableType;
        [DataMapping("reslinkTableType", true, false)]
        public char reslinkTableType
        {
            get
            {
                return this._reslinkTableType;
            }
            set
            {
                
                this._reslinkTableType = value;
            }
        }
        #endregion

        #region reslinkTagID
        /// <summary>
        /// This string, like reslinkLogin and reslinkPassword below, is stored and returned exactly
        /// as assigned. It is null until set.
        /// </summary>
        private string _reslinkTagID;
        [DataMapping("reslinkTagID", true, false)]
        public string reslinkTagID
        {
            get
            {
                return this._reslinkTagID;
            }
            set
            {
                
                this._reslinkTagID = value;
            }
        }
        #endregion

        #region reslinkLogin
        /// <summary>
        /// Stored unchanged alongside reslinkPassword, and neither is derived from EMP_ClockNumber.
        /// </summary>
        private string _reslinkLogin;
        [DataMapping("reslinkLogin", true, false)]
        public string reslinkLogin
        {
            get
            {
                return this._reslinkLogin;
            }
            set
            {
                
                this._reslinkLogin = value;
            }
        }
        #endregion

        #region reslinkPassword
        private string _reslinkPassword;
        [DataMapping("reslinkPassword", true, false)]
        public string reslinkPassword
        {
            get
            {
                return this._reslinkPassword;
            }
            set
            {
                
                this._reslinkPassword = value;
            }
        }
        #endregion


        #endregion
    }
}
