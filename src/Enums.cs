/*
 * Declares the enumerations shared across the business layer: security access levels and areas,
 * employee and person classifications, keys for licence, admin and application settings, FMS log
 * status codes, service names and email recipient kinds. Some enums number their members
 * implicitly from zero, others fix explicit values starting at 1, and FMSActivityLog takes its
 * values from character literals. Where values are implicit, they follow declaration order, so
 * inserting or reordering a member changes the number of every member after it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;

namespace iTimeBusinessLayer
{
    /// <summary>
    ///Security Access Level
    /// </summary>
    public enum SecurityAccess
    {
        /// <summary>
        /// Implicit values 0 to 3 rise with the level of access, and NoAccess is also
        /// default(SecurityAccess).
        /// </summary>
        NoAccess,
        ViewOnly,
        AddEdit,
        FullAccess,
    }

    /// <summary>
    /// The general, miscellaneous area of security function.
    /// </summary>
    public enum SecurityTypeGeneral
    {
        /// <summary>
        /// Implicit numbering from zero makes each value match the digits in its name:
        /// S08_Configuration is 8 and S27_ICR_Configuration is 27. Adding a member anywhere but the
        /// end breaks that match.
        /// </summary>
        S00_SeeCosts,
        S01_Employees,
        S02_Bulk_Shift_Planner,
        S03_Anomalies,
        S04_Anomalies_Outstanding,
        S05_Contract_Types,
        S06_DigiPatrol,
        S07_LockUnlock_Records,
        S08_Configuration,
        S09_Working_Plans,
        S10_Working_DaysBreaks,
        S11_Working_Rotas,
        S12_Overtime_Groups,
        S13_Overtime_Categories,
        S14_VisitorsContractors,
        S15_Reports,
        S16_Departments_SubDepartments,
        S17_Cost_Centres,
        S18_Activities,
        S19_Schedules,
        S20_Access_Control,
        S21_Recalculate_Flexitime,
        S22_Employee_Details_CustomExtra,
        S23_Calendar,
        S24_Attendance,
        S25_Daily_Records,
        S26_Rota_Change_Scheduling_RCS,
        S27_ICR_Configuration,
    }

    /// <summary>
    /// Extra (Diff, Rota, Working and etc) security area of access.
    /// </summary>
    public enum SecurityTypeRSA
    {
        // Site section 
        S01_Sites = 1,
        /// <summary>
        /// Explicit values 1 to 12 match the name digits. No member has the value 0, so
        /// default(SecurityTypeRSA) is not a named value.
        /// </summary>
        S02_Site_Groups = 2,
        S03_Pay_Rates = 3,
        S04_Contacts = 4,
        S05_Addresses = 5,
        S06_Check_Call_Pattern = 6,
        S07_Check_Call_Types = 7,
        S08_Note_Types = 8,
        S09_Position_Types = 9,
        S10_Site_Status_Type = 10,
        S11_Shift_Types = 11,
        S12_Employee_Site_Status = 12,
    }

    /// <summary>
    /// Training security area of access.
    /// </summary>
    public enum SecurityTypeTraining
    {
        /// <summary>
        /// Values 1 to 5 match the name digits, and 0 again has no member.
        /// </summary>
        S01_Training = 1,
        S02_Training_Results = 2,
        S03_Training_Review_Type = 3,
        S04_Training_Course_Priority = 4,
        S05_Training_Pattern_Template = 5

    }

    public enum SecurityTypeUser
    {
        /// <summary>
        /// This is the only member and is explicitly 1, so the default value 0 has no name.
        /// </summary>
        S01_EmployeeEditOverrideNotes = 1

    }

    /// <summary>
    /// Indicates whether the person has left (such as an Employee).
    /// </summary>
    public enum EmployeeLeftStatus
    {
        /// <summary>
        /// NotLeft is 0, so it is the default value. Values rise from NotLeft through IsLeaving to
        /// HasLeft.
        /// </summary>
        NotLeft,
        IsLeaving,
        HasLeft
    }

    public enum User_SubAdminSettingsType
    {
       /// <summary>
       /// All ten members share one line with implicit values, from SA___ACL at 0 to URCU1 at 9.
       /// ToString() returns each name exactly, including the triple underscore.
       /// </summary>
       SA___ACL,UACTRL,UADMIN1,UEMPCOLS,UEMPPERM,UEMPSCRN,UEMPTABS,UGENERAL,UNOTES,URCU1,
    }

    /// <summary>
    /// Type of Person.
    /// </summary>
    public enum PersonType
    {
        /// <summary>
        /// Values are fixed at 1 to 3, so the members keep their numbers whatever their order, and
        /// 0 has no member.
        /// </summary>
        Employee = 1,
        Visitor = 2,
        Contractor = 3
    }

    /// <summary>
    /// The Database parameters (Table 'DBENCODER').
    /// </summary>
    public enum DBXLicenceType
    {
        /// <summary>
        /// Implicit values run from DBSUBVERSION at 0 to SS_JC_DisplaybyTerminalCode at 31.
        /// ToString() returns a member's name exactly; for example, Licence_Users gives
        /// "Licence_Users". Renaming a member changes that string, while reordering changes only
        /// the numbers.
        /// </summary>
        DBSUBVERSION,
        DBVERSION,
        Licence_CompanyName,
        Licence_Users,
        Licence_ExpiryDate,
        Licence_Key,
        Licence_Module_AC,
        Licence_Module_AMI,
        Licence_Module_HR,
        Licence_Module_ICR,
        Licence_Module_IRM,
        Licence_Module_JC,
        Licence_Module_RS,
        Licence_Module_SS,
        Licence_Module_TA,
        Licence_Module_TRN,
        Licence_RCU_Users,
        Licence_Seats,
        Licence_Sig,
        Licence_Type,
        PathData,
        PathLogs,
        RSA_Application,
        RW_HideLeftEmployees,
        RW_Shortcut,
        RW_ShowSavedName,
        SystemType,
        WebServerURL,
        SelfServiceLoginURL,
        SelfService_iTimeHostedLoginURL,
        HIDAero_RestartAll,
        SS_JC_DisplaybyTerminalCode
    };

    /// <summary>
    /// The iTime settings (Table 'ADMIN').
    /// </summary>
    public enum ADMINSettingEnabled
    {

        /// <summary>
        /// PTPLOCKING is 0 and numbering continues without gaps. The blank line before UHIDE_TACLD
        /// does not affect values, so FUTURE_TRN_DATE is 28, UHIDE_TACLD is 29 and ITIME_HOSTED is
        /// 150.
        /// </summary>
        PTPLOCKING,
        PTPLOCKLINKCC,
        EnableMultiActs,
        TRN_Enhanced,
        TRN_SubType,
        ACT_TreeView,
        VEH_CarGrade,
        UnAuth_Icon,
        EMP_CONSTRAINTS,
        FMS_TERMINALS,
        SLIDE_PANELS,
        SHIFT_CHANGE,
        JOB_FILTER,
        AUTO_RESIZE,
        LAZY_LOAD,
        Actual_Overtime,
        Rounding_Offset,
        CC_RATE_UPDATE,
        TRN_Result,
        TRN_Trainer,
        NLZ_BADGEID1,
        PHOTOPATH,
        PHOTOFIELD,
        MAILMERGEDATA,
        JOBSUBFOLDERS,
        MONTHVIEW,
        TAINHR,
        TEMPLATE,
        FUTURE_TRN_DATE,

        UHIDE_TACLD,
        UHIDE_ACLD,
        SickHalfPay,
        FenneLor,
        RCSIGNORE,
        RCSNEGATIVE,
        HSABOOKINGS,
        ANNUALIZED,
        JOBHISTDESCR,
        ENFORCEEMPLOYMENTTYPE,
        HolidaysInMins,
        AbsenceInMins,
        SicknessInMins,
        SSENABLED,
        DEFAULTCC,
        EndOfYear,
        HOLIDAYYEAR,
        DWOVERTIME,
        CardLogoPath,
        PHOTOEXE__PATH,
        PHOTOEXE__EXEC,
        Gen_Overtime,
        OTWEEKSTART_METHOD,
        StartOfWeek,
        EMPTY_STRING,
        OTCC_Method,
        WaitForTerms,
        AUT_CLK_DISABLE,
        BLOCK_CLOCKOUT,
        SKIP_CLOCK_OUT,
        AutoMaxDays,
        AutoHoursBack,
        SET_START_DELAY,
        TCUCallerID,
        TCUNoIdSiteEnt,
        TCUCheckCalls,
        TCUClockIn,
        TCUClockOut,
        TCUStartBreak,
        TCUEndBreak,
        TCUChangeAct,
        TCUMessages,
        TCUMsgForce,
        TCUUserSINCLI,
        TCULogUnregCLI,
        TCUUnCLINoSite,
        TCUMsgExpDays,
        NODELETE,
        SHOWSECONDS,
        JobRS_afterExc,
        JobRS_afterAbs,
        ClockInSetsAct,
        NoClockOutTols,
        NoMultiSequence,
        EndBrkActCosts,
        Auto_Comp_Job,
        JOB_SEQ_VAL,
        LogRawComms,
        JC_TWOSTEPS,
        AutoUpdateSpvr,
        ATSshowUpload,
        ATSrspTime,
        ATSrelayTime,
        DualBadge,
        XMLheartbeat,
        SSRULESET,
        SSPERMISSIONSET,
        SickLimit,
        UseDoctorsNote,
        AUTOCORRECT,
        DataImportPath,
        DataImportField,
        TRN_TrainerAdd,
        EMAIL_GLOBAL,
        USERTEMPLATE,
        TCUVerThreshold,
        EMP_GRIDSORT_HR,
        TW2___CLKBRK,
        Late,
        AUTOSWIPE,
        IMGROT,
        FLEXH,
        AMI_NOLATECLEAR,
        PDCPrefix,
        OHoliday,
        RCSADVANCEROTACHANGE,
        RCSADJUST,
        RCSRAISEANOMALLY,
        RCSREALLOCATE,
        JOBSSTARTOPTIONSONLY,
        HOLIDAYREQUESTSONLY,
        RSAFiltersOff,
        RSARETAINNC,
        SICKYEAR,
        ABSENCEYEAR,
        EXT_EmailType,
        ISYSMODE,
        NewWebServer,
        WebURL,
        XMLdebug,
        EnhancedBreak,
        DisplayTimeWkd,
        ATSNameLength,
        ISYSPORTAL,
        CRPhotoCardEMP,
        CRPhotoCardVIS,
        CRPhotoCardCON,
        RCUNO,
        APBSpvrExempt,
        APBtimeout,
        APBpenalty,
        HIDWaitTime,
        NohmadSwipeTO,
        PING_TIMEOUT,
        TempBadgeExpire,
        TempBadgeExTime,
        DisplayHolType,
        DefaultCConHSABookings,
        DisplaySHFTCDE,
        DVXTXNFILTER,
        ShiftCustomMenu,
        ITIME_HOSTED

    };

    /// <summary>
    /// The Application Settings (Table 'USERAPPS').
    /// </summary>
    public enum User_AppSettingsType
    {
        /// <summary>
        /// Section is 0 and SMGUI is 1.
        /// </summary>
        Section, SMGUI,
    };

    /// <summary>
    /// Status of FMS Log (for 'FMSLOG' or its 'IFMSLOG' inheritance).
    /// </summary>
    public enum FMSActivityLog
    {
        /// <summary>
        /// The underlying type is int, and each char literal converts to its UTF-16 code. So
        /// SystemInformation is 73 ('I'), and (char)FMSActivityLog.SystemError gives 'E'. The
        /// letters must stay unique, since two members with the same letter would have the same
        /// value.
        /// </summary>
        SystemInformation = 'I',
        SystemWarning = 'W',
        SystemError = 'E',
        UserInitiatedActivity = 'U',
        CommsStatusChange = 'C',
        TransactionInputToDB = 'T',
        TransactionReply = 'R',
        AlarmReceived = 'A',
        DataProcessing = 'D',
        OutputDataToTerminals = 'O',
        ProcessingError = 'P',
        Exception = 'X',
    }

    /// <summary>
    /// List of FMS Services (for the 'IDXCOM' table and its inheritances).
    /// </summary>
    public enum FMSServices
    {
        /// <summary>
        /// Thirteen members are numbered 0 to 12 in declared order, from FMS at 0 to HIDAeroUnits
        /// at 12.
        /// </summary>
        FMS,
        MsgAnalysis,
        TimedEvents,
        UploadManager,
        HIDunits,
        ATSethernet,
        ATSxml,
        TCUandRCU,
        Nohmadunits,
        ServiceManager,
        WebSite,
        ZKAccess,
        HIDAeroUnits
    }

    public enum SS_Link_CMP2Email_Recipient
    {
        /// <summary>
        /// Values are fixed at 1 to 4, with the two supervisor email entries at 3 and 4, and 0 has
        /// no member.
        /// </summary>
        Department = 1,
        SubDepartment = 2,
        SupervisorEmailOne = 3,
        SupervisorEmailTwo = 4,
    }

}
