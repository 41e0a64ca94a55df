using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Maps this DTO to the Users table and links it to the Users business entity. USR_Name carries
    /// the unique key, so two accounts with the same login name cannot both be stored through this
    /// mapping.
    /// </summary>
    [TableMapping("Users", null)]
    [Entity(typeof(Users))]
    public class UsersDTO : BaseKeyWrite<UsersDTO>, IUsersDTO
    {
        /// <summary>
        /// Only the non-nullable char and int members are given values here: the 'Y'/'N' flags, the
        /// two bit fields and the two strings. The char?, int?, bool?, DateTime? and other string
        /// members stay null until set, so a new account is stored with those columns empty.
        /// </summary>
        public UsersDTO()
        {
            // '\0' is the default value of char, so USR_Administrator and USR_Employees below
            // start out as the null character rather than 'N' or 'Y'. Code that tests these two
            // for 'N' will not match a new account until one of them is set.
            char strC = '\0';
            this.USR_AuthorisePayrollPost = 'N';
            // Zero means no bits are set in either mask. Any bit-level meaning is applied by code
            // outside this class.
            this.USR_BitHide = 0;
            this.USR_BitShow = 0;
            this.USR_ExceptItems_ViewOnly = 'N';
            // This is the only flag that starts as 'Y', so a new account gets the licence warning
            // unless it is turned off.
            this.USR_LicenceWarning = 'Y';
            this.USR_MainTabs = 'N';
            this.USR_P2PD_Others = 'N';
            this.USR_P2PD_Self = 'N';
            this.USR_SubAdmin = 'N';
            // The shared local is used so both columns start from the same value. Changing it to
            // 'N' would make a new account look the same as one saved with the option explicitly
            // off.
            this.USR_Administrator = strC;
            this.USR_Employees = strC;
            // These start as empty strings rather than null, so code that reads the name or
            // password of an unsaved account gets "" and needs no null check.
            this.USR_Full_Name = "";
            this.USR_Pass = "";
        }

        /// <summary>
		/// Name of User
		/// </summary>
        [TableUniqueKey()]
        [DataMapping("USR_Name", true, false, null, null)]
        public string USR_Name { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Full_Name", true, false, null, null)]
        public string USR_Full_Name { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Pass", true, false, null, null)]
        public string USR_Pass { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Administrator", true, false, null, null)]
        public char USR_Administrator { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Employees", true, false, null, null)]
        public char USR_Employees { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Costs", true, false, null, null)]
        public char? USR_Costs { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag1", true, false, null, null)]
        public char? USR_Flag1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag2", true, false, null, null)]
        public char? USR_Flag2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag3", true, false, null, null)]
        public char? USR_Flag3 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag4", true, false, null, null)]
        public char? USR_Flag4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag5", true, false, null, null)]
        public char? USR_Flag5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag6", true, false, null, null)]
        public char? USR_Flag6 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag7", true, false, null, null)]
        public char? USR_Flag7 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag8", true, false, null, null)]
        public char? USR_Flag8 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag9", true, false, null, null)]
        public char? USR_Flag9 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag10", true, false, null, null)]
        public char? USR_Flag10 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag11", true, false, null, null)]
        public char? USR_Flag11 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag12", true, false, null, null)]
        public char? USR_Flag12 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag13", true, false, null, null)]
        public char? USR_Flag13 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag14", true, false, null, null)]
        public char? USR_Flag14 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag15", true, false, null, null)]
        public char? USR_Flag15 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag16", true, false, null, null)]
        public char? USR_Flag16 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag17", true, false, null, null)]
        public char? USR_Flag17 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag18", true, false, null, null)]
        public char? USR_Flag18 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag19", true, false, null, null)]
        public char? USR_Flag19 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag20", true, false, null, null)]
        public char? USR_Flag20 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag21", true, false, null, null)]
        public char? USR_Flag21 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag22", true, false, null, null)]
        public char? USR_Flag22 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag23", true, false, null, null)]
        public char? USR_Flag23 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag24", true, false, null, null)]
        public char? USR_Flag24 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag25", true, false, null, null)]
        public char? USR_Flag25 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag26", true, false, null, null)]
        public char? USR_Flag26 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag27", true, false, null, null)]
        public char? USR_Flag27 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag28", true, false, null, null)]
        public char? USR_Flag28 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag29", true, false, null, null)]
        public char? USR_Flag29 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Flag30", true, false, null, null)]
        public char? USR_Flag30 { get; set; }

        /// <summary>
        /// USR_DEP1 to USR_DEP15 form a fixed set of fifteen department slots held in separate
        /// columns. An unused slot stays null because the constructor does not set it, so code that
        /// reads them must allow for null in any position.
        /// </summary>
        [DataMapping("USR_DEP1", true, false, null, null)]
        public string USR_DEP1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP2", true, false, null, null)]
        public string USR_DEP2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP3", true, false, null, null)]
        public string USR_DEP3 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP4", true, false, null, null)]
        public string USR_DEP4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP5", true, false, null, null)]
        public string USR_DEP5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP6", true, false, null, null)]
        public string USR_DEP6 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP7", true, false, null, null)]
        public string USR_DEP7 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP8", true, false, null, null)]
        public string USR_DEP8 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP9", true, false, null, null)]
        public string USR_DEP9 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP10", true, false, null, null)]
        public string USR_DEP10 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP11", true, false, null, null)]
        public string USR_DEP11 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP12", true, false, null, null)]
        public string USR_DEP12 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP13", true, false, null, null)]
        public string USR_DEP13 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP14", true, false, null, null)]
        public string USR_DEP14 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DEP15", true, false, null, null)]
        public string USR_DEP15 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC1", true, false, null, null)]
        public string USR_CC1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC2", true, false, null, null)]
        public string USR_CC2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC3", true, false, null, null)]
        public string USR_CC3 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC4", true, false, null, null)]
        public string USR_CC4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC5", true, false, null, null)]
        public string USR_CC5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC6", true, false, null, null)]
        public string USR_CC6 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC7", true, false, null, null)]
        public string USR_CC7 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC8", true, false, null, null)]
        public string USR_CC8 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC9", true, false, null, null)]
        public string USR_CC9 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC10", true, false, null, null)]
        public string USR_CC10 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC11", true, false, null, null)]
        public string USR_CC11 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC12", true, false, null, null)]
        public string USR_CC12 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC13", true, false, null, null)]
        public string USR_CC13 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC14", true, false, null, null)]
        public string USR_CC14 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_CC15", true, false, null, null)]
        public string USR_CC15 { get; set; }

        /// <summary>
        /// USR_EMP1 to USR_EMP15 are fifteen nullable employee slots. Null marks an empty slot,
        /// which keeps it apart from 0. Like the department and cost centre slots, there is room
        /// for no more than fifteen entries.
        /// </summary>
        [DataMapping("USR_EMP1", true, false, null, null)]
        public int? USR_EMP1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP2", true, false, null, null)]
        public int? USR_EMP2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP3", true, false, null, null)]
        public int? USR_EMP3 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP4", true, false, null, null)]
        public int? USR_EMP4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP5", true, false, null, null)]
        public int? USR_EMP5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP6", true, false, null, null)]
        public int? USR_EMP6 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP7", true, false, null, null)]
        public int? USR_EMP7 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP8", true, false, null, null)]
        public int? USR_EMP8 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP9", true, false, null, null)]
        public int? USR_EMP9 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP10", true, false, null, null)]
        public int? USR_EMP10 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP11", true, false, null, null)]
        public int? USR_EMP11 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP12", true, false, null, null)]
        public int? USR_EMP12 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP13", true, false, null, null)]
        public int? USR_EMP13 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP14", true, false, null, null)]
        public int? USR_EMP14 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP15", true, false, null, null)]
        public int? USR_EMP15 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Clock_No", true, false, null, null)]
        public int? USR_Clock_No { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Tabs", true, false, null, null)]
        public string USR_Tabs { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RCU_Supervisor", true, false, null, null)]
        public bool? USR_RCU_Supervisor { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RCU_Holiday", true, false, null, null)]
        public bool? USR_RCU_Holiday { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RCU_Clock", true, false, null, null)]
        public int? USR_RCU_Clock { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DailyNotes", true, false, null, null)]
        public char? USR_DailyNotes { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_AbsenteeNotes", true, false, null, null)]
        public char? USR_AbsenteeNotes { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Sort_Column", true, false, null, null)]
        public string USR_Sort_Column { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column1", true, false, null, null)]
        public string USR_Column1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column1_Hide", true, false, null, null)]
        public string USR_Column1_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column2", true, false, null, null)]
        public string USR_Column2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column2_Hide", true, false, null, null)]
        public string USR_Column2_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column3", true, false, null, null)]
        public string USR_Column3 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column3_Hide", true, false, null, null)]
        public string USR_Column3_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column4", true, false, null, null)]
        public string USR_Column4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column4_Hide", true, false, null, null)]
        public string USR_Column4_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column5", true, false, null, null)]
        public string USR_Column5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column5_Hide", true, false, null, null)]
        public string USR_Column5_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column6", true, false, null, null)]
        public string USR_Column6 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column6_Hide", true, false, null, null)]
        public string USR_Column6_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column7", true, false, null, null)]
        public string USR_Column7 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column7_Hide", true, false, null, null)]
        public string USR_Column7_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column8", true, false, null, null)]
        public string USR_Column8 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column8_Hide", true, false, null, null)]
        public string USR_Column8_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column9", true, false, null, null)]
        public string USR_Column9 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column9_Hide", true, false, null, null)]
        public string USR_Column9_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column10", true, false, null, null)]
        public string USR_Column10 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column10_Hide", true, false, null, null)]
        public string USR_Column10_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column11", true, false, null, null)]
        public string USR_Column11 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column11_Hide", true, false, null, null)]
        public string USR_Column11_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column12", true, false, null, null)]
        public string USR_Column12 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column12_Hide", true, false, null, null)]
        public string USR_Column12_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column13", true, false, null, null)]
        public string USR_Column13 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column13_Hide", true, false, null, null)]
        public string USR_Column13_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column14", true, false, null, null)]
        public string USR_Column14 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column14_Hide", true, false, null, null)]
        public string USR_Column14_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column15", true, false, null, null)]
        public string USR_Column15 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column15_Hide", true, false, null, null)]
        public string USR_Column15_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_OwnReports", true, false, null, null)]
        public char? USR_OwnReports { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_ReportPath", true, false, null, null)]
        public string USR_ReportPath { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_DownloadUpdates", true, false, null, null)]
        public char? USR_DownloadUpdates { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_ScheduledReports", true, false, null, null)]
        public char? USR_ScheduledReports { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_HideHR", true, false, null, null)]
        public char? USR_HideHR { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_EMP_Notes", true, false, null, null)]
        public char? USR_EMP_Notes { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_AuthoriseLevel1", true, false, null, null)]
        public char? USR_AuthoriseLevel1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_AuthoriseLevel2", true, false, null, null)]
        public char? USR_AuthoriseLevel2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_OVT_Daily", true, false, null, null)]
        public char? USR_OVT_Daily { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_LicenceWarning", true, false, null, null)]
        public char USR_LicenceWarning { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_BitHide", true, false, null, null)]
        public int USR_BitHide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_BitShow", true, false, null, null)]
        public int USR_BitShow { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_AuthorisePayrollPost", true, false, null, null)]
        public char USR_AuthorisePayrollPost { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column16", true, false, null, null)]
        public string USR_Column16 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column16_Hide", true, false, null, null)]
        public char? USR_Column16_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column17", true, false, null, null)]
        public string USR_Column17 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column17_Hide", true, false, null, null)]
        public char? USR_Column17_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column18", true, false, null, null)]
        public string USR_Column18 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column18_Hide", true, false, null, null)]
        public char? USR_Column18_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column19", true, false, null, null)]
        public string USR_Column19 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column19_Hide", true, false, null, null)]
        public char? USR_Column19_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column20", true, false, null, null)]
        public string USR_Column20 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column20_Hide", true, false, null, null)]
        public char? USR_Column20_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column21", true, false, null, null)]
        public string USR_Column21 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column21_Hide", true, false, null, null)]
        public char? USR_Column21_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column22", true, false, null, null)]
        public string USR_Column22 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column22_Hide", true, false, null, null)]
        public char? USR_Column22_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column23", true, false, null, null)]
        public string USR_Column23 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column23_Hide", true, false, null, null)]
        public char? USR_Column23_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_SubAdmin", true, false, null, null)]
        public char USR_SubAdmin { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_MainTabs", true, false, null, null)]
        public char USR_MainTabs { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Email", true, false, null, null)]
        public string USR_Email { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_P2PD_Self", true, false, null, null)]
        public char USR_P2PD_Self { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_P2PD_Others", true, false, null, null)]
        public char USR_P2PD_Others { get; set; }

        /// <summary>
        /// This is a single string column, so any list of several columns has to be packed into
        /// this one value by the code that reads and writes it.
        /// </summary>
        [DataMapping("USR_TRN_Columns", true, false, null, null)]
        public string USR_TRN_Columns { get; set; }

        /// <summary>
        /// This is held separately from USR_TRN_Columns, so the two values must be kept consistent
        /// by whatever code sets them.
        /// </summary>
        [DataMapping("USR_TRN_Order", true, false, null, null)]
        public string USR_TRN_Order { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_ExceptItems_ViewOnly", true, false, null, null)]
        public char USR_ExceptItems_ViewOnly { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_TRN_Flag1", true, false, null, null)]
        public char? USR_TRN_Flag1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_TRN_Flag2", true, false, null, null)]
        public char? USR_TRN_Flag2 { get; set; }

		/// <summary>
		/// This is nullable like the other TRN flags. A null value means the flag has not been set,
		/// which is not the same as 'N'.
		/// </summary>
		[DataMapping("USR_TRN_Flag3", true, false, null, null)]
		public char? USR_TRN_Flag3 { get; set; }

		/// <summary>
		/// Auto Generated
		/// </summary>
		[DataMapping("USR_TRN_Flag4", true, false, null, null)]
        public char? USR_TRN_Flag4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_TRN_Flag5", true, false, null, null)]
        public char? USR_TRN_Flag5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column24", true, false, null, null)]
        public string USR_Column24 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column24_Hide", true, false, null, null)]
        public char? USR_Column24_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column25", true, false, null, null)]
        public string USR_Column25 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_Column25_Hide", true, false, null, null)]
        public char? USR_Column25_Hide { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag1", true, false, null, null)]
        public char? USR_RSA_Flag1 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag2", true, false, null, null)]
        public char? USR_RSA_Flag2 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag3", true, false, null, null)]
        public char? USR_RSA_Flag3 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag4", true, false, null, null)]
        public char? USR_RSA_Flag4 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag5", true, false, null, null)]
        public char? USR_RSA_Flag5 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag6", true, false, null, null)]
        public char? USR_RSA_Flag6 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag7", true, false, null, null)]
        public char? USR_RSA_Flag7 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag8", true, false, null, null)]
        public char? USR_RSA_Flag8 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag9", true, false, null, null)]
        public char? USR_RSA_Flag9 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag10", true, false, null, null)]
        public char? USR_RSA_Flag10 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag11", true, false, null, null)]
        public char? USR_RSA_Flag11 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_RSA_Flag12", true, false, null, null)]
        public char? USR_RSA_Flag12 { get; set; }

        /// <summary>
        /// Auto Generated
        /// </summary>
        [DataMapping("USR_LastPassChangeDate", true, false, null, null)]
        public DateTime? USR_LastPassChangeDate { get; set; }
    }
}
