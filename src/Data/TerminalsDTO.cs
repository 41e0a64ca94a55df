/*
 * Maps one row of the Terminals table, keyed by the integer TER_Key, to a flat set of properties
 * and links it to the Terminals business type. The parameterless constructor assigns no property
 * itself. That leaves CLR defaults: null for strings and nullable columns, 0 for plain ints, '\0'
 * for plain chars and DateTime.MinValue for TER_ZK_Heartbeat. The constructor taking a unit chains
 * to it, stores the given character and then writes fixed connection, door, reader, PIN, HID and
 * ZK defaults, including the current local time as the heartbeat. Columns it does not name keep
 * the parameterless defaults.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [welrobex.Common.Data.DataAttributes.TableMappingAttribute("Terminals", (string)null, (object)null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Terminals))]
    public class TerminalsDTO :
welrobex.Common.Data.BaseObject<iTimeBusinessLayer.Data.TerminalsDTO>,
iTimeBusinessLayer.IData.ITerminalsDTO
    {
        #region attributes
        /// <summary>
        /// TER_Key is the only column marked with TableUniqueKeyAttribute and the only one whose
        /// mapping passes false as its second argument. Neither constructor sets it, so a new
        /// instance holds 0.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.TableUniqueKeyAttribute]
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Key", false, false, (string)null, (string)null)]
        public int TER_Key
        {
            get;
            set;
        }
        /// <summary>
        /// TER_Code is a separate string column with no key attribute. Nothing in this class keeps
        /// it unique or non-null, and the unit constructor leaves it null.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Code", true, false, (string)null, (string)null)]
        public string TER_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Name", true, false, (string)null, (string)null)]
        public string TER_Name
        {
            get;
            set;
        }
        /// <summary>
        /// The two zone codes are independent nullable strings, and the unit constructor sets
        /// neither.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZON_Code1", true, false, (string)null, (string)null)]
        public string TER_ZON_Code1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZON_Code2", true, false, (string)null, (string)null)]
        public string TER_ZON_Code2
        {
            get;
            set;
        }
        /// <summary>
        /// Clock-in and clock-out are nullable chars that the unit constructor leaves null, unlike
        /// the 'N' it writes into char columns such as TER_FireTrigger.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Clock_In", true, false, (string)null, (string)null)]
        public char? TER_Clock_In
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Clock_Out", true, false, (string)null, (string)null)]
        public char? TER_Clock_Out
        {
            get;
            set;
        }
        /// <summary>
        /// Spare1 to Spare3 are nullable chars that neither constructor assigns.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Spare1", true, false, (string)null, (string)null)]
        public char? TER_Spare1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Spare2", true, false, (string)null, (string)null)]
        public char? TER_Spare2
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Spare3", true, false, (string)null, (string)null)]
        public char? TER_Spare3
        {
            get;
            set;
        }
        /// <summary>
        /// TER_Id is a nullable int stored apart from TER_Key; no code here relates the two.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Id", true, false, (string)null, (string)null)]
        public int? TER_Id
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Cluster", true, false, (string)null, (string)null)]
        public int? TER_Cluster
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Description", true, false, (string)null, (string)null)]
        public string TER_Description
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Type", true, false, (string)null, (string)null)]
        public string TER_Type
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Connect", true, false, (string)null, (string)null)]
        public string TER_Connect
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Address", true, false, (string)null, (string)null)]
        public string TER_Address
        {
            get;
            set;
        }
        /// <summary>
        /// TER_Active and TER_Unit are both nullable chars, but only TER_Unit gets a value from the
        /// unit constructor, so a new terminal's TER_Active is still null.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Active", true, false, (string)null, (string)null)]
        public char? TER_Active
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Unit", true, false, (string)null, (string)null)]
        public char? TER_Unit
        {
            get;
            set;
        }
        /// <summary>
        /// The e-mail columns (enabled flag, address, code and TER_Email further down) are all left
        /// null by the unit constructor.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Email_Enabled", true, false, (string)null, (string)null)]
        public char? TER_Email_Enabled
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Email_Address", true, false, (string)null, (string)null)]
        public string TER_Email_Address
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Email_Code", true, false, (string)null, (string)null)]
        public int? TER_Email_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Entry_Timeout", true, false, (string)null, (string)null)]
        public int? TER_Entry_Timeout
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Cost_Centre", true, false, (string)null, (string)null)]
        public string TER_Cost_Centre
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Email", true, false, (string)null, (string)null)]
        public string TER_Email
        {
            get;
            set;
        }
        /// <summary>
        /// Status1 and Status2, like AutoSwipe1 and AutoSwipe2 below, come in pairs and are not set
        /// by either constructor.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Status1", true, false, (string)null, (string)null)]
        public char? TER_Status1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Status2", true, false, (string)null, (string)null)]
        public char? TER_Status2
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_AutoSwipe1", true, false, (string)null, (string)null)]
        public int? TER_AutoSwipe1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_AutoSwipe2", true, false, (string)null, (string)null)]
        public int? TER_AutoSwipe2
        {
            get;
            set;
        }
        /// <summary>
        /// TER_Interval is the only float column in the class, so any value held here has single
        /// precision.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Interval", true, false, (string)null, (string)null)]
        public float? TER_Interval
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Asset_Control", true, false, (string)null, (string)null)]
        public char? TER_Asset_Control
        {
            get;
            set;
        }
        /// <summary>
        /// TER_CommPort is 1 after the unit constructor and null after the parameterless one.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_CommPort", true, false, (string)null, (string)null)]
        public int? TER_CommPort
        {
            get;
            set;
        }
        /// <summary>
        /// The unit constructor sets this to 200 and TER_ModemSpeed to "Medium". As with every
        /// column here, the mapping string repeats the property name exactly.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Threshhold", true, false, (string)null, (string)null)]
        public int? TER_Threshhold
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ModemSpeed", true, false, (string)null, (string)null)]
        public string TER_ModemSpeed
        {
            get;
            set;
        }
        /// <summary>
        /// FireTrigger, Trigger_Active, Digital_In1 and Digital_In2 each get 'N' from the unit
        /// constructor and stay null otherwise.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_FireTrigger", true, false, (string)null, (string)null)]
        public char? TER_FireTrigger
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Trigger_Active", true, false, (string)null, (string)null)]
        public char? TER_Trigger_Active
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Digital_In1", true, false, (string)null, (string)null)]
        public char? TER_Digital_In1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Digital_In2", true, false, (string)null, (string)null)]
        public char? TER_Digital_In2
        {
            get;
            set;
        }
        /// <summary>
        /// Timeouts are strings, so the unit constructor's "005" keeps its leading zeros; the relay
        /// times further down use the two-character "05" instead.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_TimeOut01", true, false, (string)null, (string)null)]
        public string TER_TimeOut01
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_TimeOut02", true, false, (string)null, (string)null)]
        public string TER_TimeOut02
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Relay1", true, false, (string)null, (string)null)]
        public char? TER_Relay1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Relay2", true, false, (string)null, (string)null)]
        public char? TER_Relay2
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ACS_Name", true, false, (string)null, (string)null)]
        public string TER_ACS_Name
        {
            get;
            set;
        }
        /// <summary>
        /// Door status and open-time columns are free text. The unit constructor writes "Closed"
        /// and "5 Sec", with the unit inside the string, and nothing in this class parses them as
        /// numbers.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Door1_Status", true, false, (string)null, (string)null)]
        public string TER_Door1_Status
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Door2_Status", true, false, (string)null, (string)null)]
        public string TER_Door2_Status
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Door1_OPTime", true, false, (string)null, (string)null)]
        public string TER_Door1_OPTime
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Door2_OPTime", true, false, (string)null, (string)null)]
        public string TER_Door2_OPTime
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Download_Flag", true, false, (string)null, (string)null)]
        public string TER_Download_Flag
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_FW_Version", true, false, (string)null, (string)null)]
        public string TER_FW_Version
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_EMP_Number", true, false, (string)null, (string)null)]
        public int? TER_EMP_Number
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Updates", true, false, (string)null, (string)null)]
        public int? TER_Updates
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_EMP_Total", true, false, (string)null, (string)null)]
        public int? TER_EMP_Total
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Load_Time", true, false, (string)null, (string)null)]
        public string TER_Load_Time
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Upload_Day", true, false, (string)null, (string)null)]
        public string TER_Upload_Day
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Relay1_Time", true, false, (string)null, (string)null)]
        public string TER_Relay1_Time
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Relay2_Time", true, false, (string)null, (string)null)]
        public string TER_Relay2_Time
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Make_Type", true, false, (string)null, (string)null)]
        public string TER_Make_Type
        {
            get;
            set;
        }
        /// <summary>
        /// TER_BadgeLen is 12 after the unit constructor, the same value it gives
        /// TER_Max_PIN_Length, but the two are stored and changed independently.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_BadgeLen", true, false, (string)null, (string)null)]
        public int? TER_BadgeLen
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_PinCard", true, false, (string)null, (string)null)]
        public string TER_PinCard
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Number", true, false, (string)null, (string)null)]
        public string TER_Number
        {
            get;
            set;
        }
        /// <summary>
        /// Baud rate, parity, data bits and stop bits are all strings and none gets a default, so a
        /// terminal built with the unit constructor has null serial settings even though
        /// TER_CommPort is 1.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Baud_Rate", true, false, (string)null, (string)null)]
        public string TER_Baud_Rate
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Parity", true, false, (string)null, (string)null)]
        public string TER_Parity
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Data_Bits", true, false, (string)null, (string)null)]
        public string TER_Data_Bits
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Stop_Bits", true, false, (string)null, (string)null)]
        public string TER_Stop_Bits
        {
            get;
            set;
        }
        /// <summary>
        /// The two NClose columns are nullable chars left unset by both constructors, unlike
        /// TER_Relay1 and TER_Relay2, which the unit constructor sets to 'N'.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Relay1_NClose", true, false, (string)null, (string)null)]
        public char? TER_Relay1_NClose
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Relay2_NClose", true, false, (string)null, (string)null)]
        public char? TER_Relay2_NClose
        {
            get;
            set;
        }
        /// <summary>
        /// TER_Mac_Address is a string that neither constructor assigns.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Mac_Address", true, false, (string)null, (string)null)]
        public string TER_Mac_Address
        {
            get;
            set;
        }
        /// <summary>
        /// From TER_Reader1 on, most numeric columns are non-nullable ints, so they cannot hold
        /// null in this object and start at 0 under the parameterless constructor.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Reader1", true, false, (string)null, (string)null)]
        public int TER_Reader1
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Reader2", true, false, (string)null, (string)null)]
        public int TER_Reader2
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Connect_Counter", true, false, (string)null, (string)null)]
        public int TER_Connect_Counter
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_DBChangeOver", true, false, (string)null, (string)null)]
        public int TER_DBChangeOver
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Connected", true, false, (string)null, (string)null)]
        public int TER_Connected
        {
            get;
            set;
        }
        /// <summary>
        /// TER_Mode and the two reader methods are plain numbers, set to 1, 2 and 2 by the unit
        /// constructor. This class attaches no meaning to them.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Mode", true, false, (string)null, (string)null)]
        public int TER_Mode
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Reader1_Method", true, false, (string)null, (string)null)]
        public int TER_Reader1_Method
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Reader2_Method", true, false, (string)null, (string)null)]
        public int TER_Reader2_Method
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Max_PIN_Length", true, false, (string)null, (string)null)]
        public int TER_Max_PIN_Length
        {
            get;
            set;
        }
        /// <summary>
        /// Lockout time, PIN timeout and retry attempts get 0, 7 and 10 from the unit constructor.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Lockout_Time", true, false, (string)null, (string)null)]
        public int TER_Lockout_Time
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_PIN_Timeout", true, false, (string)null, (string)null)]
        public int TER_PIN_Timeout
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Retry_Attempts", true, false, (string)null, (string)null)]
        public int TER_Retry_Attempts
        {
            get;
            set;
        }
        /// <summary>
        /// The keypad keys are strings holding one character each by default, "#" for enter and "*"
        /// for clear. As strings they can be null, which a plain char column could not.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_PIN_KeyPad_Enter_Key", true, false, (string)null, (string)null)]
        public string TER_PIN_KeyPad_Enter_Key
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_PIN_KeyPad_Clear_Key", true, false, (string)null, (string)null)]
        public string TER_PIN_KeyPad_Clear_Key
        {
            get;
            set;
        }
        /// <summary>
        /// The HID build level and the three passback settings all get 0 from the unit constructor,
        /// the same value the parameterless constructor leaves.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_HID_BuildLogLevel", true, false, (string)null, (string)null)]
        public int TER_HID_BuildLogLevel
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_HID_Passback_Type", true, false, (string)null, (string)null)]
        public int TER_HID_Passback_Type
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_HID_Passback_Timeout", true, false, (string)null, (string)null)]
        public int TER_HID_Passback_Timeout
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_HID_Passback_Action", true, false, (string)null, (string)null)]
        public int TER_HID_Passback_Action
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Reader1_ID", true, false, (string)null, (string)null)]
        public int TER_Reader1_ID
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Reader2_ID", true, false, (string)null, (string)null)]
        public int TER_Reader2_ID
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ACT_Code", true, false, (string)null, (string)null)]
        public string TER_ACT_Code
        {
            get;
            set;
        }
        /// <summary>
        /// This is a non-nullable char: 'N' after the unit constructor but '\0' after the
        /// parameterless one, so a comparison with 'N' holds only for the first.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_HID_ExtendedMemory", true, false, (string)null, (string)null)]
        public char TER_HID_ExtendedMemory
        {
            get;
            set;
        }
        /// <summary>
        /// TER_TEG_Code, TER_Serial and TER_Command are strings the unit constructor leaves null,
        /// as it does TER_ACT_Code above.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_TEG_Code", true, false, (string)null, (string)null)]
        public string TER_TEG_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Serial", true, false, (string)null, (string)null)]
        public string TER_Serial
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Command", true, false, (string)null, (string)null)]
        public string TER_Command
        {
            get;
            set;
        }
        /// <summary>
        /// This is nullable, and the unit constructor sets it to 0.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Badge_Total", true, false, (string)null, (string)null)]
        public int? TER_Badge_Total
        {
            get;
            set;
        }
        /// <summary>
        /// Like TER_HID_ExtendedMemory, this is a non-nullable char that reads 'N' or '\0'
        /// depending on which constructor was used.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_IsSecure", true, false, (string)null, (string)null)]
        public char TER_IsSecure
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_TimezoneMinutes", true, false, (string)null, (string)null)]
        public int TER_ZK_TimezoneMinutes
        {
            get;
            set;
        }
        /// <summary>
        /// The ZK stamp, info, option, version and language strings are set to empty strings, not
        /// null, by the unit constructor.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_ATTLogStamp", true, false, (string)null, (string)null)]
        public string TER_ZK_ATTLogStamp
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_OPERLogStamp", true, false, (string)null, (string)null)]
        public string TER_ZK_OPERLogStamp
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_ATTPhotoStamp", true, false, (string)null, (string)null)]
        public string TER_ZK_ATTPhotoStamp
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_TerminalInfo", true, false, (string)null, (string)null)]
        public string TER_ZK_TerminalInfo
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_TerminalOptions", true, false, (string)null, (string)null)]
        public string TER_ZK_TerminalOptions
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_TerminalPushVer", true, false, (string)null, (string)null)]
        public string TER_ZK_TerminalPushVer
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_TerminalLanguage", true, false, (string)null, (string)null)]
        public string TER_ZK_TerminalLanguage
        {
            get;
            set;
        }
        /// <summary>
        /// This is non-nullable, so a parameterless instance holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_Heartbeat", true, false, (string)null, (string)null)]
        public DateTime TER_ZK_Heartbeat
        {
            get;
            set;
        }
        /// <summary>
        /// The ZK allow columns are strings, also set to empty by the unit constructor.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_AllowFinger", true, false, (string)null, (string)null)]
        public string TER_ZK_AllowFinger
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_AllowFace", true, false, (string)null, (string)null)]
        public string TER_ZK_AllowFace
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_ZK_AllowPhoto", true, false, (string)null, (string)null)]
        public string TER_ZK_AllowPhoto
        {
            get;
            set;
        }
        /// <summary>
        /// TER_SCP is a non-nullable int that neither constructor assigns, so it is 0 on every new
        /// instance.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_SCP", true, false, (string)null, (string)null)]
        public int TER_SCP
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Grant_Access_Time", true, false, (string)null, (string)null)]
        public int TER_Grant_Access_Time
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("TER_Extended_Access_Time", true, false, (string)null, (string)null)]
        public int TER_Extended_Access_Time
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Runs the BaseObject constructor and assigns no property itself.
        /// </summary>
        public TerminalsDTO()
            : base()
        {
        }

        /// <summary>
        /// Chains to this() so the BaseObject constructor runs before any default is written;
        /// afterwards only the listed columns change. For example, new TerminalsDTO(u) gives
        /// TER_Unit == u, TER_CommPort == 1 and TER_BadgeLen == 12, while TER_Key stays 0 and
        /// TER_Code, TER_Name and TER_Active stay null.
        /// </summary>
        public TerminalsDTO(char unit)
            : this()
        {
            // This is the only value taken from the caller; the char converts implicitly to the
            // nullable char property.
            this.TER_Unit = unit;

            // connection defaults
            this.TER_CommPort = 1;
            this.TER_Threshhold = 200;
            this.TER_ModemSpeed = "Medium";

            // inputs, relays and doors
            this.TER_FireTrigger = 'N';
            this.TER_Trigger_Active = 'N';
            this.TER_Digital_In1 = 'N';
            this.TER_Digital_In2 = 'N';
            this.TER_TimeOut01 = "005";
            this.TER_TimeOut02 = "005";
            this.TER_Relay1 = 'N';
            this.TER_Relay2 = 'N';
            // A single space rather than an empty string, so string.IsNullOrEmpty treats it as set
            // while string.IsNullOrWhiteSpace treats it as blank.
            this.TER_ACS_Name = " ";
            this.TER_Door1_Status = "Closed";
            this.TER_Door2_Status = "Closed";
            this.TER_Door1_OPTime = "5 Sec";
            this.TER_Door2_OPTime = "5 Sec";

            // download state
            this.TER_Download_Flag = "End";
            // An empty version string rather than null, so Length and other instance calls on it
            // do not throw after this constructor.
            this.TER_FW_Version = "";
            // These three counters are int?, so assigning 0 replaces null; a parameterless
            // instance still holds null for each.
            this.TER_EMP_Number = 0;
            this.TER_Updates = 0;
            this.TER_EMP_Total = 0;
            this.TER_Load_Time = "";
            // The upload schedule is kept as the text "Every Day", not as a code or flag.
            this.TER_Upload_Day = "Every Day";
            this.TER_Relay1_Time = "05";
            this.TER_Relay2_Time = "05";
            this.TER_Make_Type = "Standard";

            // readers and PIN entry
            this.TER_BadgeLen = 12;
            this.TER_PinCard = "Card";
            this.TER_Reader1 = 1;
            this.TER_Reader2 = 1;
            // TER_Connect_Counter starts at 1 while TER_Connected starts at 0; both are plain
            // ints.
            this.TER_Connect_Counter = 1;
            this.TER_DBChangeOver = 0;
            this.TER_Connected = 0;
            this.TER_Mode = 1;
            this.TER_Reader1_Method = 2;
            this.TER_Reader2_Method = 2;
            this.TER_Max_PIN_Length = 12;
            this.TER_Lockout_Time = 0;
            this.TER_PIN_Timeout = 7;
            this.TER_Retry_Attempts = 10;
            this.TER_PIN_KeyPad_Enter_Key = "#";
            this.TER_PIN_KeyPad_Clear_Key = "*";

            // HID settings
            this.TER_HID_BuildLogLevel = 0;
            this.TER_HID_Passback_Type = 0;
            this.TER_HID_Passback_Timeout = 0;
            this.TER_HID_Passback_Action = 0;
            this.TER_Reader1_ID = 0;
            this.TER_Reader2_ID = 0;
            this.TER_HID_ExtendedMemory = 'N';
            this.TER_Badge_Total = 0;
            this.TER_IsSecure = 'N';

            // ZK settings
            this.TER_ZK_TimezoneMinutes = 0;
            this.TER_ZK_ATTLogStamp = "";
            this.TER_ZK_OPERLogStamp = "";
            this.TER_ZK_ATTPhotoStamp = "";
            this.TER_ZK_TerminalInfo = "";
            this.TER_ZK_TerminalOptions = "";
            this.TER_ZK_TerminalPushVer = "";
            this.TER_ZK_TerminalLanguage = "";
            // DateTime.Now reads the local clock, so terminals built at different moments get
            // different heartbeats, and the value follows the host's time zone.
            this.TER_ZK_Heartbeat = DateTime.Now;
            this.TER_ZK_AllowFinger = "";
            this.TER_ZK_AllowFace = "";
            this.TER_ZK_AllowPhoto = "";

            // These are the last two columns written. TER_SCP, declared between the ZK columns and
            // these, is not set here.
            this.TER_Grant_Access_Time = 0;
            this.TER_Extended_Access_Time = 0;
        }
    }

}
