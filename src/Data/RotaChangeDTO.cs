/*
 * Maps rows of the "Rota Change" table, keyed on three properties together: EMP_Clocknumber,
 * ROT_Code and StartDate. It derives from BaseKeyWrite, and RotaChangeEmployeeDTO builds on it,
 * inheriting these mappings and the constructor. The constructor sets RC_Processed, and all other
 * fields start at their type defaults. Every setter stores its value unchecked.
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
    [TableMapping("Rota Change", null)]
    [Entity(typeof(RotaChange))]
    public class RotaChangeDTO : BaseKeyWrite<RotaChangeDTO>, IRotaChangeDTO
    {
        #region Constructors
        /// <summary>
        /// Also runs for RotaChangeEmployeeDTO, because its implicit constructor calls this one.
        /// Both types therefore start with RC_Processed at 0 before any caller assigns it.
        /// </summary>
        public RotaChangeDTO() : base()
        {
            this._RC_Processed = 0;
        }
        #endregion

        #region Methods and Properties
        #region EMP_Clocknumber
        /// <summary>
        /// The first of three TableUniqueKey properties. If left unset it reads as 0 rather than
        /// null.
        /// </summary>
        private int _EMP_Clocknumber;
        [TableUniqueKey]
        [DataMapping("EMP_Clocknumber", true, false)]
        public int EMP_Clocknumber
        {
            get
            {
                return this._EMP_Clocknumber;
            }
            set
            {
                
                this._EMP_Clocknumber = value;
            }
        }
        #endregion

        #region ROT_Code
        /// <summary>
        /// The second key part, a string, so it is null if never assigned.
        /// </summary>
        private string _ROT_Code;
        [TableUniqueKey]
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

        #region StartDate
        /// <summary>
        /// The third key part. It is non-nullable, so an unassigned StartDate reads as
        /// DateTime.MinValue, and any time-of-day part set on it is kept as given.
        /// </summary>
        private DateTime _StartDate;
        [TableUniqueKey]
        [DataMapping("StartDate", true, false)]
        public DateTime StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                
                this._StartDate = value;
            }
        }
        #endregion

        #region RCS_AutoAdjust
        /// <summary>
        /// A nullable char flag. This and the four other RCS_ properties start as null, since the
        /// constructor leaves them alone.
        /// </summary>
        private char? _RCS_AutoAdjust;
        [DataMapping("RCS_AutoAdjust", true, false)]
        public char? RCS_AutoAdjust
        {
            get
            {
                return this._RCS_AutoAdjust;
            }
            set
            {
                
                this._RCS_AutoAdjust = value;
            }
        }
        #endregion

        #region RCS_RaiseAnomaly
        private char? _RCS_RaiseAnomaly;
        [DataMapping("RCS_RaiseAnomaly", true, false)]
        public char? RCS_RaiseAnomaly
        {
            get
            {
                return this._RCS_RaiseAnomaly;
            }
            set
            {
                
                this._RCS_RaiseAnomaly = value;
            }
        }
        #endregion

        #region RC_Processed
        /// <summary>
        /// An int, not a char flag like its RCS_ neighbours. The constructor sets it to 0, and
        /// callers may set any int.
        /// </summary>
        private int _RC_Processed;
        [DataMapping("RC_Processed", true, false)]
        public int RC_Processed
        {
            get
            {
                return this._RC_Processed;
            }
            set
            {
                
                this._RC_Processed = value;
            }
        }
        #endregion

        #region RCS_ReAllocate
        private char? _RCS_ReAllocate;
        [DataMapping("RCS_ReAllocate", true, false)]
        public char? RCS_ReAllocate
        {
            get
            {
                return this._RCS_ReAllocate;
            }
            set
            {
                
                this._RCS_ReAllocate = value;
            }
        }
        #endregion

        #region RCS_IgnoreContracted
        private char? _RCS_IgnoreContracted;
        [DataMapping("RCS_IgnoreContracted", true, false)]
        public char? RCS_IgnoreContracted
        {
            get
            {
                return this._RCS_IgnoreContracted;
            }
            set
            {
                
                this._RCS_IgnoreContracted = value;
            }
        }
        #endregion

        #region RCS_AllowNegative
        /// <summary>
        /// The last RCS_ flag, and like the rest it accepts any char or null.
        /// </summary>
        private char? _RCS_AllowNegative;
        [DataMapping("RCS_AllowNegative", true, false)]
        public char? RCS_AllowNegative
        {
            get
            {
                return this._RCS_AllowNegative;
            }
            set
            {
                
                this._RCS_AllowNegative = value;
            }
        }
        #endregion


        #endregion
    }
}
