/*
 * Maps rows of the "Overtime Daily" table in the SelfService.Information namespace, deriving from
 * BaseObject with OTD_Code as its single TableUniqueKey. Apart from OTD_Code and OTD_Clock_No,
 * which fall back to 0, every property is a string or a nullable value type that can hold null.
 * The last three properties carry fourth mapping arguments, "Cost Centres", "Overtime Categories"
 * and "Activities", unlike every OTD_ property. The constructor only sets OTD_Is_ShiftZoned, and
 * each setter stores its value unchecked.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.IData.SelfService.Information;

namespace iTimeBusinessLayer.Data.SelfService.Information
{
    [TableMapping("Overtime Daily", null)]
    [Entity(typeof(OvertimeDaily_SS))]
    public class OvertimeDailyDTO_SS : welrobex.Common.Data.BaseObject<OvertimeDailyDTO_SS>, IOvertimeDailyDTO_SS
    {
        #region Constructors
        /// <summary>
        /// Gives OTD_Is_ShiftZoned the char 'N' on creation, so a new object reports 'N' rather
        /// than null for that flag. Every other char? flag here, such as OTD_Authorised and
        /// OTD_Query, starts null.
        /// </summary>
        public OvertimeDailyDTO_SS() : base()
        {
            this._OTD_Is_ShiftZoned = 'N';
        }
        #endregion

        #region Methods and Properties
        #region OTD_Code
        /// <summary>
        /// The key property. Its second mapping argument is false, as on every BaseObject-derived
        /// key here, while all other properties in this class use true.
        /// </summary>
        private int _OTD_Code;
        [TableUniqueKey]
        [DataMapping("OTD_Code", false, false)]
        public int OTD_Code
        {
            get
            {
                return this._OTD_Code;
            }
            set
            {
                
                this._OTD_Code = value;
            }
        }
        #endregion

        #region OTD_Clock_No
        /// <summary>
        /// A non-nullable int, so an unassigned clock number reads as 0.
        /// </summary>
        private int _OTD_Clock_No;
        [DataMapping("OTD_Clock_No", true, false)]
        public int OTD_Clock_No
        {
            get
            {
                return this._OTD_Clock_No;
            }
            set
            {
                
                this._OTD_Clock_No = value;
            }
        }
        #endregion

        #region OTD_Shift_Date
        /// <summary>
        /// A nullable date, where null means no value is held, unlike DateTime's default of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _OTD_Shift_Date;
        [DataMapping("OTD_Shift_Date", true, false)]
        public DateTime? OTD_Shift_Date
        {
            get
            {
                return this._OTD_Shift_Date;
            }
            set
            {
                
                this._OTD_Shift_Date = value;
            }
        }
        #endregion

        #region OTD_WKD_Code
        /// <summary>
        /// This code string and OTD_ACT_Code, OTD_CC_Code and OTD_OVC_Code are stored as given.
        /// This class does not look them up or check them against the name properties at the end.
        /// </summary>
        private string _OTD_WKD_Code;
        [DataMapping("OTD_WKD_Code", true, false)]
        public string OTD_WKD_Code
        {
            get
            {
                return this._OTD_WKD_Code;
            }
            set
            {
                
                this._OTD_WKD_Code = value;
            }
        }
        #endregion

        #region OTD_ACT_Code
        private string _OTD_ACT_Code;
        [DataMapping("OTD_ACT_Code", true, false)]
        public string OTD_ACT_Code
        {
            get
            {
                return this._OTD_ACT_Code;
            }
            set
            {
                
                this._OTD_ACT_Code = value;
            }
        }
        #endregion

        #region OTD_CC_Code
        private string _OTD_CC_Code;
        [DataMapping("OTD_CC_Code", true, false)]
        public string OTD_CC_Code
        {
            get
            {
                return this._OTD_CC_Code;
            }
            set
            {
                
                this._OTD_CC_Code = value;
            }
        }
        #endregion

        #region OTD_OVC_Code
        private string _OTD_OVC_Code;
        [DataMapping("OTD_OVC_Code", true, false)]
        public string OTD_OVC_Code
        {
            get
            {
                return this._OTD_OVC_Code;
            }
            set
            {
                
                this._OTD_OVC_Code = value;
            }
        }
        #endregion

        #region OTD_Mins
        /// <summary>
        /// A nullable int, so null and 0 stay distinct. Lifted int? arithmetic propagates null:
        /// with OTD_Mins null, OTD_Mins + 30 is null, not 30.
        /// </summary>
        private int? _OTD_Mins;
        [DataMapping("OTD_Mins", true, false)]
        public int? OTD_Mins
        {
            get
            {
                return this._OTD_Mins;
            }
            set
            {
                
                this._OTD_Mins = value;
            }
        }
        #endregion

        #region OTD_Hourly_Rate
        /// <summary>
        /// A decimal keeps base-10 values such as 12.35 exact, unlike float or double. Null is
        /// allowed and stays distinct from 0.
        /// </summary>
        private decimal? _OTD_Hourly_Rate;
        [DataMapping("OTD_Hourly_Rate", true, false)]
        public decimal? OTD_Hourly_Rate
        {
            get
            {
                return this._OTD_Hourly_Rate;
            }
            set
            {
                
                this._OTD_Hourly_Rate = value;
            }
        }
        #endregion

        #region OTD_Factor
        /// <summary>
        /// An int?, so only whole numbers fit. A value such as 1.5 cannot be stored here unless the
        /// caller converts or rounds it.
        /// </summary>
        private int? _OTD_Factor;
        [DataMapping("OTD_Factor", true, false)]
        public int? OTD_Factor
        {
            get
            {
                return this._OTD_Factor;
            }
            set
            {
                
                this._OTD_Factor = value;
            }
        }
        #endregion

        #region OTD_Authorised
        /// <summary>
        /// A nullable char flag. OTD_Authorised1 further down is a separate field of the same type,
        /// and the class does not keep the two in step.
        /// </summary>
        private char? _OTD_Authorised;
        [DataMapping("OTD_Authorised", true, false)]
        public char? OTD_Authorised
        {
            get
            {
                return this._OTD_Authorised;
            }
            set
            {
                
                this._OTD_Authorised = value;
            }
        }
        #endregion

        #region OTD_Invalid_Mins
        /// <summary>
        /// A nullable int, like OTD_Valid_MIns. Nothing here requires the two to sum to OTD_Mins or
        /// to be non-negative.
        /// </summary>
        private int? _OTD_Invalid_Mins;
        [DataMapping("OTD_Invalid_Mins", true, false)]
        public int? OTD_Invalid_Mins
        {
            get
            {
                return this._OTD_Invalid_Mins;
            }
            set
            {
                
                this._OTD_Invalid_Mins = value;
            }
        }
        #endregion

        #region OTD_Valid_MIns
        /// <summary>
        /// The mapped name uses the same mixed-case spelling as the property, so the column name
        /// passed to the mapping is exactly "OTD_Valid_MIns".
        /// </summary>
        private int? _OTD_Valid_MIns;
        [DataMapping("OTD_Valid_MIns", true, false)]
        public int? OTD_Valid_MIns
        {
            get
            {
                return this._OTD_Valid_MIns;
            }
            set
            {
                
                this._OTD_Valid_MIns = value;
            }
        }
        #endregion

        #region OTD_Type
        /// <summary>
        /// A free-form string, and no set of allowed values is enforced here.
        /// </summary>
        private string _OTD_Type;
        [DataMapping("OTD_Type", true, false)]
        public string OTD_Type
        {
            get
            {
                return this._OTD_Type;
            }
            set
            {
                
                this._OTD_Type = value;
            }
        }
        #endregion

        #region OTD_Id
        /// <summary>
        /// A string, separate from the int OTD_Code key, and it is not part of the TableUniqueKey.
        /// </summary>
        private string _OTD_Id;
        [DataMapping("OTD_Id", true, false)]
        public string OTD_Id
        {
            get
            {
                return this._OTD_Id;
            }
            set
            {
                
                this._OTD_Id = value;
            }
        }
        #endregion

        #region OTD_Query
        /// <summary>
        /// A nullable char, null until assigned.
        /// </summary>
        private char? _OTD_Query;
        [DataMapping("OTD_Query", true, false)]
        public char? OTD_Query
        {
            get
            {
                return this._OTD_Query;
            }
            set
            {
                
                this._OTD_Query = value;
            }
        }
        #endregion

        #region OTD_Start_Date
        /// <summary>
        /// Start and finish each come as a date property and a time property, and all four are full
        /// DateTime? values. This class never combines them, so callers decide which part of each
        /// to read.
        /// </summary>
        private DateTime? _OTD_Start_Date;
        [DataMapping("OTD_Start_Date", true, false)]
        public DateTime? OTD_Start_Date
        {
            get
            {
                return this._OTD_Start_Date;
            }
            set
            {
                
                this._OTD_Start_Date = value;
            }
        }
        #endregion

        #region OTD_Start_Time
        /// <summary>
        /// Nullable like its date partner, and any date portion it carries is kept as given.
        /// </summary>
        private DateTime? _OTD_Start_Time;
        [DataMapping("OTD_Start_Time", true, false)]
        public DateTime? OTD_Start_Time
        {
            get
            {
                return this._OTD_Start_Time;
            }
            set
            {
                
                this._OTD_Start_Time = value;
            }
        }
        #endregion

        #region OTD_Finish_Date
        private DateTime? _OTD_Finish_Date;
        [DataMapping("OTD_Finish_Date", true, false)]
        public DateTime? OTD_Finish_Date
        {
            get
            {
                return this._OTD_Finish_Date;
            }
            set
            {
                
                this._OTD_Finish_Date = value;
            }
        }
        #endregion

        #region OTD_Finish_Time
        /// <summary>
        /// Null until set, like OTD_Finish_Date, and no check keeps the finish after the start.
        /// </summary>
        private DateTime? _OTD_Finish_Time;
        [DataMapping("OTD_Finish_Time", true, false)]
        public DateTime? OTD_Finish_Time
        {
            get
            {
                return this._OTD_Finish_Time;
            }
            set
            {
                
                this._OTD_Finish_Time = value;
            }
        }
        #endregion

        #region OTD_Authorised1
        private char? _OTD_Authorised1;
        [DataMapping("OTD_Authorised1", true, false)]
        public char? OTD_Authorised1
        {
            get
            {
                return this._OTD_Authorised1;
            }
            set
            {
                
                this._OTD_Authorised1 = value;
            }
        }
        #endregion

        #region OTD_Is_ShiftZoned
        /// <summary>
        /// The one property the constructor initialises. Setting it to null afterwards is allowed.
        /// </summary>
        private char? _OTD_Is_ShiftZoned;
        [DataMapping("OTD_Is_ShiftZoned", true, false)]
        public char? OTD_Is_ShiftZoned
        {
            get
            {
                return this._OTD_Is_ShiftZoned;
            }
            set
            {
                
                this._OTD_Is_ShiftZoned = value;
            }
        }
        #endregion

        #region CC_Name
        /// <summary>
        /// The first of the three properties tagged with another table in their mappings, here
        /// "Cost Centres". It is null until assigned.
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



        #region OVC_Name
        /// <summary>
        /// Tagged "Overtime Categories", and stored as given.
        /// </summary>
        private string _OVC_Name;
        [DataMapping("OVC_Name", true, false, "Overtime Categories")]
        public string OVC_Name
        {
            get
            {
                return this._OVC_Name;
            }
            set
            {
                           
                this._OVC_Name = value;
            }
        }
        #endregion



        #region ACT_Name
        /// <summary>
        /// Tagged "Activities", and the last property of the class.
        /// </summary>
        private string _ACT_Name;
        [DataMapping("ACT_Name", true, false, "Activities")]
        public string ACT_Name
        {
            get
            {
                return this._ACT_Name;
            }
            set
            {
                           
                this._ACT_Name = value;
            }
        }
        #endregion
        #endregion
    }
}
