/*
 * Declares the full property contract for a user record: well over a hundred read-write properties
 * and no behaviour. Many members form numbered series (CC, DEP, EMP, Column, Column_Hide, Flag,
 * RSA_Flag, TRN_Flag), and within each series the members share a type, except Column_Hide. Most
 * members are ordered by name as text, so numbers 10 to 15 sit between 1 and 2 and no series is in
 * numeric order. Code that walks a series should build member names by number instead of relying
 * on declaration order.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// One class can implement this and IUsersCoreDTO with a single set of properties.
    /// USR_Administrator, USR_Clock_No, USR_Employees, USR_Full_Name, USR_Name and USR_SubAdmin
    /// have identical types in both.
    /// </summary>
    public interface IUsersDTO
    {
        char? USR_AbsenteeNotes { get; set; }
        char USR_Administrator { get; set; }
        /// <summary>
        /// USR_AuthoriseLevel1 and USR_AuthoriseLevel2 are char? and can be null, but
        /// USR_AuthorisePayrollPost is plain char and always holds a value.
        /// </summary>
        char? USR_AuthoriseLevel1 { get; set; }
        char? USR_AuthoriseLevel2 { get; set; }
        char USR_AuthorisePayrollPost { get; set; }
        int USR_BitHide { get; set; }
        int USR_BitShow { get; set; }
        /// <summary>
        /// USR_CC1 to USR_CC15 and USR_DEP1 to USR_DEP15 are strings, and USR_EMP1 to USR_EMP15 are
        /// int?, so each series has fifteen slots. For example, a loop reading slot 12 builds
        /// USR_CC12, USR_DEP12 and USR_EMP12.
        /// </summary>
        string USR_CC1 { get; set; }
        string USR_CC10 { get; set; }
        string USR_CC11 { get; set; }
        string USR_CC12 { get; set; }
        string USR_CC13 { get; set; }
        string USR_CC14 { get; set; }
        string USR_CC15 { get; set; }
        string USR_CC2 { get; set; }
        string USR_CC3 { get; set; }
        string USR_CC4 { get; set; }
        string USR_CC5 { get; set; }
        string USR_CC6 { get; set; }
        string USR_CC7 { get; set; }
        string USR_CC8 { get; set; }
        string USR_CC9 { get; set; }
        /// <summary>
        /// USR_Clock_No is int? like TRN_Clock_No and CVH_Clock_No, while VIS_ClockNumber and the
        /// message clock numbers are plain int. Copying this value to those members needs a null
        /// check.
        /// </summary>
        int? USR_Clock_No { get; set; }
        /// <summary>
        /// USR_Column1 to USR_Column25 are all strings, each paired with a USR_ColumnN_Hide member.
        /// </summary>
        string USR_Column1 { get; set; }
        string USR_Column10 { get; set; }
        string USR_Column10_Hide { get; set; }
        string USR_Column11 { get; set; }
        string USR_Column11_Hide { get; set; }
        string USR_Column12 { get; set; }
        string USR_Column12_Hide { get; set; }
        string USR_Column13 { get; set; }
        string USR_Column13_Hide { get; set; }
        string USR_Column14 { get; set; }
        string USR_Column14_Hide { get; set; }
        string USR_Column15 { get; set; }
        string USR_Column15_Hide { get; set; }
        string USR_Column16 { get; set; }
        /// <summary>
        /// The hide members are string for columns 1 to 15 but char? for 16 to 25. A loop over all
        /// 25 must handle both types, for example USR_Column15_Hide as string and USR_Column16_Hide
        /// as char?.
        /// </summary>
        char? USR_Column16_Hide { get; set; }
        string USR_Column17 { get; set; }
        char? USR_Column17_Hide { get; set; }
        string USR_Column18 { get; set; }
        char? USR_Column18_Hide { get; set; }
        string USR_Column19 { get; set; }
        char? USR_Column19_Hide { get; set; }
        string USR_Column1_Hide { get; set; }
        string USR_Column2 { get; set; }
        string USR_Column20 { get; set; }
        char? USR_Column20_Hide { get; set; }
        string USR_Column21 { get; set; }
        char? USR_Column21_Hide { get; set; }
        string USR_Column22 { get; set; }
        char? USR_Column22_Hide { get; set; }
        string USR_Column23 { get; set; }
        char? USR_Column23_Hide { get; set; }
        string USR_Column24 { get; set; }
        char? USR_Column24_Hide { get; set; }
        string USR_Column25 { get; set; }
        char? USR_Column25_Hide { get; set; }
        string USR_Column2_Hide { get; set; }
        string USR_Column3 { get; set; }
        string USR_Column3_Hide { get; set; }
        string USR_Column4 { get; set; }
        string USR_Column4_Hide { get; set; }
        string USR_Column5 { get; set; }
        string USR_Column5_Hide { get; set; }
        string USR_Column6 { get; set; }
        string USR_Column6_Hide { get; set; }
        string USR_Column7 { get; set; }
        string USR_Column7_Hide { get; set; }
        string USR_Column8 { get; set; }
        string USR_Column8_Hide { get; set; }
        string USR_Column9 { get; set; }
        string USR_Column9_Hide { get; set; }
        char? USR_Costs { get; set; }
        char? USR_DailyNotes { get; set; }
        string USR_DEP1 { get; set; }
        string USR_DEP10 { get; set; }
        string USR_DEP11 { get; set; }
        string USR_DEP12 { get; set; }
        string USR_DEP13 { get; set; }
        string USR_DEP14 { get; set; }
        string USR_DEP15 { get; set; }
        string USR_DEP2 { get; set; }
        string USR_DEP3 { get; set; }
        string USR_DEP4 { get; set; }
        string USR_DEP5 { get; set; }
        string USR_DEP6 { get; set; }
        string USR_DEP7 { get; set; }
        string USR_DEP8 { get; set; }
        string USR_DEP9 { get; set; }
        char? USR_DownloadUpdates { get; set; }
        string USR_Email { get; set; }
        int? USR_EMP1 { get; set; }
        int? USR_EMP10 { get; set; }
        int? USR_EMP11 { get; set; }
        int? USR_EMP12 { get; set; }
        int? USR_EMP13 { get; set; }
        int? USR_EMP14 { get; set; }
        int? USR_EMP15 { get; set; }
        int? USR_EMP2 { get; set; }
        int? USR_EMP3 { get; set; }
        int? USR_EMP4 { get; set; }
        int? USR_EMP5 { get; set; }
        int? USR_EMP6 { get; set; }
        int? USR_EMP7 { get; set; }
        int? USR_EMP8 { get; set; }
        int? USR_EMP9 { get; set; }
        char USR_Employees { get; set; }
        char? USR_EMP_Notes { get; set; }
        char USR_ExceptItems_ViewOnly { get; set; }
        /// <summary>
        /// USR_Flag1 to USR_Flag30 are all char?, so any of them can be null.
        /// </summary>
        char? USR_Flag1 { get; set; }
        char? USR_Flag10 { get; set; }
        char? USR_Flag11 { get; set; }
        char? USR_Flag12 { get; set; }
        char? USR_Flag13 { get; set; }
        char? USR_Flag14 { get; set; }
        char? USR_Flag15 { get; set; }
        char? USR_Flag16 { get; set; }
        char? USR_Flag17 { get; set; }
        char? USR_Flag18 { get; set; }
        char? USR_Flag19 { get; set; }
        char? USR_Flag2 { get; set; }
        char? USR_Flag20 { get; set; }
        char? USR_Flag21 { get; set; }
        char? USR_Flag22 { get; set; }
        char? USR_Flag23 { get; set; }
        char? USR_Flag24 { get; set; }
        char? USR_Flag25 { get; set; }
        char? USR_Flag26 { get; set; }
        char? USR_Flag27 { get; set; }
        char? USR_Flag28 { get; set; }
        char? USR_Flag29 { get; set; }
        char? USR_Flag3 { get; set; }
        char? USR_Flag30 { get; set; }
        char? USR_Flag4 { get; set; }
        char? USR_Flag5 { get; set; }
        char? USR_Flag6 { get; set; }
        char? USR_Flag7 { get; set; }
        char? USR_Flag8 { get; set; }
        char? USR_Flag9 { get; set; }
        string USR_Full_Name { get; set; }
        char? USR_HideHR { get; set; }
        char USR_LicenceWarning { get; set; }
        char USR_MainTabs { get; set; }
        string USR_Name { get; set; }
        char? USR_OVT_Daily { get; set; }
        char? USR_OwnReports { get; set; }
        char USR_P2PD_Others { get; set; }
        char USR_P2PD_Self { get; set; }
        string USR_Pass { get; set; }
        int? USR_RCU_Clock { get; set; }
        /// <summary>
        /// USR_RCU_Holiday and USR_RCU_Supervisor are the only bool? members; the numbered flag
        /// series use char? instead.
        /// </summary>
        bool? USR_RCU_Holiday { get; set; }
        bool? USR_RCU_Supervisor { get; set; }
        string USR_ReportPath { get; set; }
        /// <summary>
        /// USR_RSA_Flag1 to USR_RSA_Flag12 and USR_TRN_Flag1 to USR_TRN_Flag5 are char?, sorted by
        /// name like the other series.
        /// </summary>
        char? USR_RSA_Flag1 { get; set; }
        char? USR_RSA_Flag10 { get; set; }
        char? USR_RSA_Flag11 { get; set; }
        char? USR_RSA_Flag12 { get; set; }
        char? USR_RSA_Flag2 { get; set; }
        char? USR_RSA_Flag3 { get; set; }
        char? USR_RSA_Flag4 { get; set; }
        char? USR_RSA_Flag5 { get; set; }
        char? USR_RSA_Flag6 { get; set; }
        char? USR_RSA_Flag7 { get; set; }
        char? USR_RSA_Flag8 { get; set; }
        char? USR_RSA_Flag9 { get; set; }
        char? USR_ScheduledReports { get; set; }
        string USR_Sort_Column { get; set; }
        char USR_SubAdmin { get; set; }
        string USR_Tabs { get; set; }
        string USR_TRN_Columns { get; set; }
        char? USR_TRN_Flag1 { get; set; }
        char? USR_TRN_Flag2 { get; set; }
        char? USR_TRN_Flag3 { get; set; }
        char? USR_TRN_Flag4 { get; set; }
        char? USR_TRN_Flag5 { get; set; }
        string USR_TRN_Order { get; set; }
        /// <summary>
        /// USR_LastPassChangeDate is the only DateTime member and sits outside the name ordering.
        /// As DateTime? it is null when no date is held.
        /// </summary>
        DateTime? USR_LastPassChangeDate { get; set; }
    }
}
