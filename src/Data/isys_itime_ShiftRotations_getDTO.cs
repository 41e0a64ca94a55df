/*
 * Carries one row holding ROT_ and WRD_ values, a ShiftDate and an Is_Contracted string. It has no
 * base class, TableMapping or key attribute, and no mapping has a fourth argument. Each setter
 * stores its value unchanged.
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
    [Entity(typeof(isys_itime_ShiftRotations_get))]
    public class isys_itime_ShiftRotations_getDTO : Iisys_itime_ShiftRotations_getDTO
    {

        #region Methods and Properties
        #region ROT_Code
        /// <summary>
        /// A string, null until assigned. It is not marked as a key, so nothing here identifies a
        /// row by it.
        /// </summary>
        private string _ROT_Code;
        [DataMapping("ROT_Code", true, false)]
        public string ROT_Code
        {
            get
            {
                return this._ROT_Code;
            }
            set
            {
                           
                this._ROT_Code = value;
            }
        }
        #endregion



        #region ROT_RotationLevelAlias
        private string _ROT_RotationLevelAlias;
        [DataMapping("ROT_RotationLevelAlias", true, false)]
        public string ROT_RotationLevelAlias
        {
            get
            {
                return this._ROT_RotationLevelAlias;
            }
            set
            {
                           
                this._ROT_RotationLevelAlias = value;
            }
        }
        #endregion



        #region ShiftDate
        /// <summary>
        /// Nullable, so an object without a date holds null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _ShiftDate;
        [DataMapping("ShiftDate", true, false)]
        public DateTime? ShiftDate
        {
            get
            {
                return this._ShiftDate;
            }
            set
            {
                           
                this._ShiftDate = value;
            }
        }
        #endregion



        #region WRD_Shift
        /// <summary>
        /// A plain string stored as given, and no link to WRD_No is kept here.
        /// </summary>
        private string _WRD_Shift;
        [DataMapping("WRD_Shift", true, false)]
        public string WRD_Shift
        {
            get
            {
                return this._WRD_Shift;
            }
            set
            {
                           
                this._WRD_Shift = value;
            }
        }
        #endregion



        #region WRD_No
        /// <summary>
        /// A non-nullable int, so an unset value reads as 0.
        /// </summary>
        private int _WRD_No;
        [DataMapping("WRD_No", true, false)]
        public int WRD_No
        {
            get
            {
                return this._WRD_No;
            }
            set
            {
                           
                this._WRD_No = value;
            }
        }
        #endregion



        #region Is_Contracted
        /// <summary>
        /// Held as a string rather than a bool or char, so any text, including null, is accepted.
        /// Callers must compare it themselves.
        /// </summary>
        private string _Is_Contracted;
        [DataMapping("Is_Contracted", true, false)]
        public string Is_Contracted
        {
            get
            {
                return this._Is_Contracted;
            }
            set
            {
                           
                this._Is_Contracted = value;
            }
        }
        #endregion
        #endregion


    }
}
