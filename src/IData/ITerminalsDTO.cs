/*
 * Declares the property contract for a terminal record: over a hundred read-write properties and
 * no behaviour, so any logic lives in implementing classes and their callers. Value types are
 * split between nullable forms (char?, int?, float?) that can hold null, and plain int, char and
 * DateTime members that cannot. An implementer must therefore supply some value for the plain ones
 * even when none is known. Many settings are typed string even where a number might be expected,
 * so callers convert them themselves.
 */
namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Every member has both accessors. Adding or retyping a member means updating every
    /// implementing class and any code that maps records to it.
    /// </summary>
    public interface ITerminalsDTO
    {
        string TER_ACS_Name { get; set; }
        char? TER_Active { get; set; }
        string TER_ACT_Code { get; set; }
        string TER_Address { get; set; }
        char? TER_Asset_Control { get; set; }
        /// <summary>
        /// The numbered pairs use the same type for their 1 and 2 member: AutoSwipe, Digital_In,
        /// Door, Reader, Relay, Status, TimeOut and ZON_Code. Changing one side of a pair without
        /// the other breaks that symmetry.
        /// </summary>
        int? TER_AutoSwipe1 { get; set; }
        int? TER_AutoSwipe2 { get; set; }
        int? TER_BadgeLen { get; set; }
        int? TER_Badge_Total { get; set; }
        /// <summary>
        /// TER_Baud_Rate, TER_Data_Bits, TER_Parity and TER_Stop_Bits are all strings, so numeric
        /// use needs parsing.
        /// </summary>
        string TER_Baud_Rate { get; set; }
        char? TER_Clock_In { get; set; }
        char? TER_Clock_Out { get; set; }
        int? TER_Cluster { get; set; }
        string TER_Code { get; set; }
        string TER_Command { get; set; }
        int? TER_CommPort { get; set; }
        string TER_Connect { get; set; }
        int TER_Connected { get; set; }
        int TER_Connect_Counter { get; set; }
        string TER_Cost_Centre { get; set; }
        string TER_Data_Bits { get; set; }
        int TER_DBChangeOver { get; set; }
        string TER_Description { get; set; }
        char? TER_Digital_In1 { get; set; }
        char? TER_Digital_In2 { get; set; }
        string TER_Door1_OPTime { get; set; }
        string TER_Door1_Status { get; set; }
        string TER_Door2_OPTime { get; set; }
        string TER_Door2_Status { get; set; }
        string TER_Download_Flag { get; set; }
        string TER_Email { get; set; }
        string TER_Email_Address { get; set; }
        int? TER_Email_Code { get; set; }
        char? TER_Email_Enabled { get; set; }
        int? TER_EMP_Number { get; set; }
        int? TER_EMP_Total { get; set; }
        int? TER_Entry_Timeout { get; set; }
        char? TER_FireTrigger { get; set; }
        string TER_FW_Version { get; set; }
        int TER_HID_BuildLogLevel { get; set; }
        /// <summary>
        /// TER_HID_ExtendedMemory and TER_IsSecure are the only plain char members. Every other
        /// single-character member here is char? and can be null, as TER_Active or TER_Relay1 can.
        /// </summary>
        char TER_HID_ExtendedMemory { get; set; }
        int TER_HID_Passback_Action { get; set; }
        int TER_HID_Passback_Timeout { get; set; }
        int TER_HID_Passback_Type { get; set; }
        int? TER_Id { get; set; }
        /// <summary>
        /// TER_Interval is the only floating-point member. Being float, a value such as 0.1 is
        /// stored approximately.
        /// </summary>
        float? TER_Interval { get; set; }
        int TER_Key { get; set; }
        string TER_Load_Time { get; set; }
        int TER_Lockout_Time { get; set; }
        string TER_Mac_Address { get; set; }
        string TER_Make_Type { get; set; }
        int TER_Max_PIN_Length { get; set; }
        int TER_Mode { get; set; }
        string TER_ModemSpeed { get; set; }
        string TER_Name { get; set; }
        string TER_Number { get; set; }
        string TER_Parity { get; set; }
        string TER_PinCard { get; set; }
        string TER_PIN_KeyPad_Clear_Key { get; set; }
        string TER_PIN_KeyPad_Enter_Key { get; set; }
        int TER_PIN_Timeout { get; set; }
        int TER_Reader1 { get; set; }
        int TER_Reader1_ID { get; set; }
        int TER_Reader1_Method { get; set; }
        int TER_Reader2 { get; set; }
        int TER_Reader2_ID { get; set; }
        int TER_Reader2_Method { get; set; }
        char? TER_Relay1 { get; set; }
        char? TER_Relay1_NClose { get; set; }
        string TER_Relay1_Time { get; set; }
        char? TER_Relay2 { get; set; }
        char? TER_Relay2_NClose { get; set; }
        string TER_Relay2_Time { get; set; }
        int TER_Retry_Attempts { get; set; }
        string TER_Serial { get; set; }
        char? TER_Spare1 { get; set; }
        char? TER_Spare2 { get; set; }
        char? TER_Spare3 { get; set; }
        char? TER_Status1 { get; set; }
        char? TER_Status2 { get; set; }
        string TER_Stop_Bits { get; set; }
        string TER_TEG_Code { get; set; }
        int? TER_Threshhold { get; set; }
        string TER_TimeOut01 { get; set; }
        string TER_TimeOut02 { get; set; }
        char? TER_Trigger_Active { get; set; }
        string TER_Type { get; set; }
        char? TER_Unit { get; set; }
        int? TER_Updates { get; set; }
        string TER_Upload_Day { get; set; }
        string TER_ZON_Code1 { get; set; }
        string TER_ZON_Code2 { get; set; }
        char TER_IsSecure { get; set; }
        int TER_ZK_TimezoneMinutes { get; set; }
        string TER_ZK_ATTLogStamp { get; set; }
        string TER_ZK_OPERLogStamp { get; set; }
        string TER_ZK_ATTPhotoStamp { get; set; }
        string TER_ZK_TerminalInfo { get; set; }
        string TER_ZK_TerminalOptions { get; set; }
        string TER_ZK_TerminalPushVer { get; set; }
        string TER_ZK_TerminalLanguage { get; set; }
        /// <summary>
        /// TER_ZK_Heartbeat is a non-nullable DateTime, so it always reports a date. It reads as
        /// DateTime.MinValue when left at the type default.
        /// </summary>
        System.DateTime TER_ZK_Heartbeat { get; set; }
        string TER_ZK_AllowFinger { get; set; }
        string TER_ZK_AllowFace { get; set; }
        string TER_ZK_AllowPhoto { get; set; }
        int TER_SCP { get; set; }
        int TER_Grant_Access_Time { get; set; }
        int TER_Extended_Access_Time { get; set; }
    }
}
