using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
    #region WRD_Working Rota Days WorkingRotaDays
    //-------------------------------------------------------
    //  WRD_Working Rota Days DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object WorkingRotaDays.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Working Rota Days", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.WorkingRotaDays))]
    public class WorkingRotaDaysDTO : BaseKeyWrite<WorkingRotaDaysDTO>, iTimeBusinessLayer.IData.IWorkingRotaDaysDTO
    {
        /// <summary>
        /// Column Name: wrd_rot_code,  Base Type: character varying (10 Chars)
        /// </summary>
        [TableUniqueKey]
        [DataMapping("WRD_ROT_Code", true, false, null, null)]
        public string WRD_ROT_Code { get; set; }

        /// <summary>
        /// Column Name: wrd_no,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("WRD_No", true, false, null, null)]
        public int WRD_No { get; set; }

        /// <summary>
        /// Column Name: wrd_shift,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift", true, false, null, null)]
        public string WRD_Shift { get; set; }

        /// <summary>
        /// Column Name: wrd_nearest,  Base Type: character (1 Chars)
        /// </summary>
        [DataMapping("WRD_Nearest", true, false, null, null)]
        public Nullable<Char> WRD_Nearest { get; set; }

        /// <summary>
        /// Column Name: wrd_shift1,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift1", true, false, null, null)]
        public string WRD_Shift1 { get; set; }

        /// <summary>
        /// Column Name: wrd_start1,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start1", true, false, null, null)]
        public Nullable<DateTime> WRD_Start1 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish1,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish1", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish1 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift2,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift2", true, false, null, null)]
        public string WRD_Shift2 { get; set; }

        /// <summary>
        /// Column Name: wrd_start2,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start2", true, false, null, null)]
        public Nullable<DateTime> WRD_Start2 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish2,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish2", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish2 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift3,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift3", true, false, null, null)]
        public string WRD_Shift3 { get; set; }

        /// <summary>
        /// Column Name: wrd_start3,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start3", true, false, null, null)]
        public Nullable<DateTime> WRD_Start3 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish3,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish3", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish3 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift4,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift4", true, false, null, null)]
        public string WRD_Shift4 { get; set; }

        /// <summary>
        /// Column Name: wrd_start4,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start4", true, false, null, null)]
        public Nullable<DateTime> WRD_Start4 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish4,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish4", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish4 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift5,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift5", true, false, null, null)]
        public string WRD_Shift5 { get; set; }

        /// <summary>
        /// Column Name: wrd_start5,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start5", true, false, null, null)]
        public Nullable<DateTime> WRD_Start5 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish5,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish5", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish5 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift6,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift6", true, false, null, null)]
        public string WRD_Shift6 { get; set; }

        /// <summary>
        /// Column Name: wrd_start6,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start6", true, false, null, null)]
        public Nullable<DateTime> WRD_Start6 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish6,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish6", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish6 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift7,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift7", true, false, null, null)]
        public string WRD_Shift7 { get; set; }

        /// <summary>
        /// Column Name: wrd_start7,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start7", true, false, null, null)]
        public Nullable<DateTime> WRD_Start7 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish7,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish7", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish7 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift8,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift8", true, false, null, null)]
        public string WRD_Shift8 { get; set; }

        /// <summary>
        /// Column Name: wrd_start8,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start8", true, false, null, null)]
        public Nullable<DateTime> WRD_Start8 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish8,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish8", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish8 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift9,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift9", true, false, null, null)]
        public string WRD_Shift9 { get; set; }

        /// <summary>
        /// Column Name: wrd_start9,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start9", true, false, null, null)]
        public Nullable<DateTime> WRD_Start9 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish9,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish9", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish9 { get; set; }

        /// <summary>
        /// Column Name: wrd_shift10,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("WRD_Shift10", true, false, null, null)]
        public string WRD_Shift10 { get; set; }

        /// <summary>
        /// Column Name: wrd_start10,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Start10", true, false, null, null)]
        public Nullable<DateTime> WRD_Start10 { get; set; }

        /// <summary>
        /// Column Name: wrd_finish10,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_Finish10", true, false, null, null)]
        public Nullable<DateTime> WRD_Finish10 { get; set; }

        /// <summary>
        /// Column Name: wrd_nextdaybeginsat,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("WRD_NextDayBeginsAt", true, false, null, null)]
        public Nullable<DateTime> WRD_NextDayBeginsAt { get; set; }

        /// <summary>
        /// Column Name: wrd_ogd_code,  Base Type: integer
        /// </summary>
        [DataMapping("WRD_OGD_Code", true, false, null, null)]
        public string WRD_OGD_Code { get; set; }

        /// <summary>
        /// Column Name: wrd_shift_assignment_type,  Base Type: character (1 Chars)
        /// </summary>
        [DataMapping("WRD_Shift_Assignment_Type", true, false, null, null)]
        public Char WRD_Shift_Assignment_Type { get; set; }


        /// <summary>
        /// WRD_ROT_Code and WRD_No are both marked TableUniqueKey, so together they identify a row.
        /// Two rows with the same rota code but different day numbers are distinct.
        /// </summary>
        public WorkingRotaDaysDTO()
            : base()
        {
            // Defaults to an empty string rather than null, so a new rota day never sends null for
            // this column unless a caller sets it.
            WRD_OGD_Code = "";
	// WRD_Shift_Assignment_Type is a non-nullable char. Without this line it would hold the NUL
	// character. New rota days start as 'S'.
	WRD_Shift_Assignment_Type = 'S';
        }

    }
    #endregion






    #region ACT_Activities irmDataMap_Activities
    //-------------------------------------------------------
    //  ACT_Activities DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object irmDataMap_Activities.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("irmDataMap_Activities", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.irmDataMap_Activities))]
    public class irmDataMap_ActivitiesDTO : BaseKeyWrite<irmDataMap_ActivitiesDTO>, iTimeBusinessLayer.IData.IirmDataMap_ActivitiesDTO
    {
        /// <summary>
        /// Column Name: act_terminal_code,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ACT_Terminal_Code", true, false, null, null)]
        public int ACT_Terminal_Code { get; set; }

        /// <summary>
        /// Column Name: irmAction,  Base Type: integer
        /// </summary>
        [DataMapping("irmAction", true, false, null, null)]
        public int irmAction { get; set; }

        /// <summary>
        /// Column Name: reslinkCompanyID,  Base Type: integer
        /// </summary>
        [DataMapping("reslinkCompanyID", true, false, null, null)]
        public int reslinkCompanyID { get; set; }

        /// <summary>
        /// Column Name: reslinkTableType,  Base Type: character
        /// </summary>
        [DataMapping("reslinkTableType", true, false, null, null)]
        public Char reslinkTableType { get; set; }

        /// <summary>
        /// Column Name: reslinkTagID,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("reslinkTagID", true, false, null, null)]
        public string reslinkTagID { get; set; }

        /// <summary>
        /// Column Name: reslinkLogin,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("reslinkLogin", true, false, null, null)]
        public string reslinkLogin { get; set; }

        /// <summary>
        /// Column Name: reslinkPassword,  Base Type: character varying (20 Chars)
        /// </summary>
        [DataMapping("reslinkPassword", true, false, null, null)]
        public string reslinkPassword { get; set; }

        /// <summary>
        /// Column Name: reslinkInUse,  Base Type: integer
        /// </summary>
        [DataMapping("reslinkInUse", true, false, null, null)]
        public int reslinkInUse { get; set; }


        /// <summary>
        /// ACT_Terminal_Code is the only key column, so each terminal code has at most one activity
        /// link row.
        /// </summary>
        public irmDataMap_ActivitiesDTO()
            : base()
        {
            // irmAction is a non-nullable int. Without this line it would default to 0, so new
            // links start at 1 instead. All other numeric members keep the language default of 0.
            irmAction = 1;
        }

    }
    #endregion
    #region JBT_Job History Type JobHistoryType
    //-------------------------------------------------------
    //  JBT_Job History Type DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object JobHistoryType.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("JOB HISTORY TYPE", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.JobHistoryType))]
    public class JobHistoryTypeDTO : BaseObject<JobHistoryTypeDTO>, iTimeBusinessLayer.IData.IJobHistoryTypeDTO
    {
        /// <summary>
        /// Column Name: jbt_code,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("JBT_Code", false, false, null, null)]
        public int JBT_Code { get; set; }

        /// <summary>
        /// Column Name: jbt_name,  Base Type: character varying (30 Chars)
        /// </summary>
        [DataMapping("JBT_Name", true, false, null, null)]
        public string JBT_Name { get; set; }


        /// <summary>
        /// No defaults are set. JBT_Name stays null until assigned, and JBT_Code stays 0 until it
        /// is assigned or read back.
        /// </summary>
        public JobHistoryTypeDTO()
            : base()
        {
        }

    }
    #endregion
    #region JOB_Jobs Jobs
    //-------------------------------------------------------
    //  JOB_Jobs DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Jobs.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Jobs", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Jobs))]
    public class JobsDTO : BaseObject<JobsDTO>, iTimeBusinessLayer.IData.IJobsDTO
    {
        /// <summary>
        /// Column Name: job_id,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("JOB_Id", false, false, null, null)]
        public int JOB_Id { get; set; }

        /// <summary>
        /// Column Name: job_code,  Base Type: character varying (8 Chars)
        /// </summary>
        [DataMapping("JOB_Code", true, false, null, null)]
        public string JOB_Code { get; set; }

        /// <summary>
        /// Column Name: job_name,  Base Type: character varying (100 Chars)
        /// </summary>
        [DataMapping("JOB_Name", true, false, null, null)]
        public string JOB_Name { get; set; }

        /// <summary>
        /// Column Name: job_percentage,  Base Type: numeric (5,2)
        /// </summary>
        [DataMapping("JOB_Percentage", true, false, null, null)]
        public Nullable<decimal> JOB_Percentage { get; set; }

        /// <summary>
        /// Column Name: job_status,  Base Type: character (1 Chars)
        /// </summary>
        [DataMapping("JOB_Status", true, false, null, null)]
        public Nullable<Char> JOB_Status { get; set; }

        /// <summary>
        /// Column Name: job_ratetype,  Base Type: character (1 Chars)
        /// </summary>
        [DataMapping("JOB_RateType", true, false, null, null)]
        public Nullable<Char> JOB_RateType { get; set; }

        /// <summary>
        /// Column Name: job_factor,  Base Type: integer
        /// </summary>
        [DataMapping("JOB_Factor", true, false, null, null)]
        public Nullable<int> JOB_Factor { get; set; }

        /// <summary>
        /// Column Name: job_effectivefrom,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("JOB_EffectiveFrom", true, false, null, null)]
        public Nullable<DateTime> JOB_EffectiveFrom { get; set; }

        /// <summary>
        /// Column Name: job_completiondate,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("JOB_CompletionDate", true, false, null, null)]
        public Nullable<DateTime> JOB_CompletionDate { get; set; }

        /// <summary>
        /// Column Name: job_archivedate,  Base Type: timestamp without time zone
        /// </summary>
        [DataMapping("JOB_ArchiveDate", true, false, null, null)]
        public Nullable<DateTime> JOB_ArchiveDate { get; set; }

        /// <summary>
        /// Column Name: job_custom1,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom1", true, false, null, null)]
        public string JOB_Custom1 { get; set; }

        /// <summary>
        /// Column Name: job_custom2,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom2", true, false, null, null)]
        public string JOB_Custom2 { get; set; }

        /// <summary>
        /// Column Name: job_custom3,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom3", true, false, null, null)]
        public string JOB_Custom3 { get; set; }

        /// <summary>
        /// Column Name: job_custom4,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom4", true, false, null, null)]
        public string JOB_Custom4 { get; set; }

        /// <summary>
        /// Column Name: job_custom5,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom5", true, false, null, null)]
        public string JOB_Custom5 { get; set; }

        /// <summary>
        /// Column Name: job_custom6,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom6", true, false, null, null)]
        public string JOB_Custom6 { get; set; }

        /// <summary>
        /// Column Name: job_custom7,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom7", true, false, null, null)]
        public string JOB_Custom7 { get; set; }

        /// <summary>
        /// Column Name: job_custom8,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom8", true, false, null, null)]
        public string JOB_Custom8 { get; set; }

        /// <summary>
        /// Column Name: job_custom9,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom9", true, false, null, null)]
        public string JOB_Custom9 { get; set; }

        /// <summary>
        /// Column Name: job_custom10,  Base Type: character varying (60 Chars)
        /// </summary>
        [DataMapping("JOB_Custom10", true, false, null, null)]
        public string JOB_Custom10 { get; set; }


        /// <summary>
        /// Gives every nullable column a concrete default except the three date columns, which stay
        /// null until set.
        /// </summary>
        public JobsDTO()
            : base()
        {
            // (char)0 is the NUL character, not a null Nullable<char>. JOB_RateType gets a value
            // that reports HasValue as true while holding no printable code.
            char tBlank = (char)0;

            // Percentage and factor start at zero rather than null, so a new job never carries
            // null in these nullable columns until a caller clears them.
            JOB_Percentage = 0M;
            // New jobs start with status 'O' unless the caller overrides it.
            JOB_Status = 'O';
            // Set to the NUL character rather than left null, so a new job carries a rate-type
            // value of zero instead of no value.
            JOB_RateType = tBlank;
            JOB_Factor = 0;
            // All ten custom text fields start as empty strings, not null. Code that reads a fresh
            // JobsDTO can call string members on them without a null check.
            JOB_Custom1 = "";
            JOB_Custom2 = "";
            JOB_Custom3 = "";
            JOB_Custom4 = "";
            JOB_Custom5 = "";
            JOB_Custom6 = "";
            JOB_Custom7 = "";
            JOB_Custom8 = "";
            JOB_Custom9 = "";
            JOB_Custom10 = "";
        }

    }
    #endregion
    #region LBL_Labels Labels
    //-------------------------------------------------------
    //  LBL_Labels DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Labels.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Labels", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Labels))]
    public class LabelsDTO : BaseObject<LabelsDTO>, iTimeBusinessLayer.IData.ILabelsDTO
    {
        /// <summary>
        /// Column Name: lab_id,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("LAB_Id", false, false, null, null)]
        public int LAB_Id { get; set; }

        /// <summary>
        /// Column Name: lab_type,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAB_Type", true, false, null, null)]
        public string LAB_Type { get; set; }

        /// <summary>
        /// Column Name: lab_caption,  Base Type: character varying (50 Chars)
        /// </summary>
        [DataMapping("LAB_Caption", true, false, null, null)]
        public string LAB_Caption { get; set; }


        /// <summary>
        /// No defaults are set. LAB_Type and LAB_Caption stay null on a new instance.
        /// </summary>
        public LabelsDTO()
            : base()
        {
        }

    }
    #endregion
    #region LAN_Language Language
    //-------------------------------------------------------
    //  LAN_Language DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Language.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Language", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Language))]
    public class LanguageDTO : BaseObject<LanguageDTO>, iTimeBusinessLayer.IData.ILanguageDTO
    {
        /// <summary>
        /// Column Name: lan_id,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("LAN_Id", false, false, null, null)]
        public int LAN_Id { get; set; }

        /// <summary>
        /// Column Name: lan_description,  Base Type: character varying (30 Chars)
        /// </summary>
        [DataMapping("LAN_Description", true, false, null, null)]
        public string LAN_Description { get; set; }

        /// <summary>
        /// Column Name: lan_custom1,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom1", true, false, null, null)]
        public string LAN_Custom1 { get; set; }

        /// <summary>
        /// Column Name: lan_custom2,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom2", true, false, null, null)]
        public string LAN_Custom2 { get; set; }

        /// <summary>
        /// Column Name: lan_custom3,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom3", true, false, null, null)]
        public string LAN_Custom3 { get; set; }

        /// <summary>
        /// Column Name: lan_custom4,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom4", true, false, null, null)]
        public string LAN_Custom4 { get; set; }

        /// <summary>
        /// Column Name: lan_custom5,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom5", true, false, null, null)]
        public string LAN_Custom5 { get; set; }

        /// <summary>
        /// Column Name: lan_custom6,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom6", true, false, null, null)]
        public string LAN_Custom6 { get; set; }

        /// <summary>
        /// Column Name: lan_custom7,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom7", true, false, null, null)]
        public string LAN_Custom7 { get; set; }

        /// <summary>
        /// Column Name: lan_custom8,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom8", true, false, null, null)]
        public string LAN_Custom8 { get; set; }

        /// <summary>
        /// Column Name: lan_custom9,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom9", true, false, null, null)]
        public string LAN_Custom9 { get; set; }

        /// <summary>
        /// Column Name: lan_custom10,  Base Type: character varying (10 Chars)
        /// </summary>
        [DataMapping("LAN_Custom10", true, false, null, null)]
        public string LAN_Custom10 { get; set; }


        /// <summary>
        /// No defaults are set. Unlike the job custom fields, the ten language custom fields stay
        /// null rather than empty.
        /// </summary>
        public LanguageDTO()
            : base()
        {
        }

    }
    #endregion

    #region LOOK_Lookups Lookups
    //-------------------------------------------------------
    //  LOOK_Lookups DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Lookups.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Lookups", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Lookups))]
    public class LookupsDTO : BaseObject<LookupsDTO>, iTimeBusinessLayer.IData.ILookupsDTO
    {
        /// <summary>
        /// Column Name: look_code,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("Look_Code", false, false, null, null)]
        public int Look_Code { get; set; }

        /// <summary>
        /// Column Name: look_type,  Base Type: character varying (30 Chars)
        /// </summary>
        [DataMapping("LOOK_Type", true, false, null, null)]
        public string LOOK_Type { get; set; }

        /// <summary>
        /// Column Name: look_number,  Base Type: integer
        /// </summary>
        [DataMapping("LOOK_Number", true, false, null, null)]
        public Nullable<int> LOOK_Number { get; set; }

        /// <summary>
        /// Column Name: look_value,  Base Type: character varying (30 Chars)
        /// </summary>
        [DataMapping("LOOK_Value", true, false, null, null)]
        public string LOOK_Value { get; set; }


        /// <summary>
        /// Alt constructor taking a type parameter
        /// </summary>
        /// <param name="type"></param>
        public LookupsDTO(string type) : this()
        {
            // The type is stored before the next-number lookup. The number is fetched once, here
            // in the constructor, so it reflects the table at construction time rather than at
            // save time. Constructing this overload therefore always calls the repository.
            this.LOOK_Type = type;
            
            // find the next available number
            LOOK_Number = iTimeBusinessLayer.Repository.LookupsRepository.Instance.GetLookupsNextNumber(type);


        }

        /// <summary>
        /// Parameterless form leaves LOOK_Type null and LOOK_Number null. Only the typed overload
        /// assigns a number.
        /// </summary>
        public LookupsDTO()
            : base()
        {
        }
    }

    #endregion

    #region MDL_Medical Disability List MedicalDisabilityList
    //-------------------------------------------------------
    //  MDL_Medical Disability List DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object MedicalDisabilityList.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Medical Disability List", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.MedicalDisabilityList))]
    public class MedicalDisabilityListDTO : BaseObject<MedicalDisabilityListDTO>, iTimeBusinessLayer.IData.IMedicalDisabilityListDTO
    {
        /// <summary>
        /// Column Name: mdl_code,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("MDL_Code", false, false, null, null)]
        public int MDL_Code { get; set; }

        /// <summary>
        /// Column Name: mdl_med_code,  Base Type: integer
        /// </summary>
        [DataMapping("MDL_MED_Code", true, false, null, null)]
        public Nullable<int> MDL_MED_Code { get; set; }

        /// <summary>
        /// Column Name: mdl_dbl_code,  Base Type: integer
        /// </summary>
        [DataMapping("MDL_DBL_Code", true, false, null, null)]
        public Nullable<int> MDL_DBL_Code { get; set; }


        /// <summary>
        /// Both reference codes are nullable and stay null until set, so a list row can carry
        /// either, both or neither.
        /// </summary>
        public MedicalDisabilityListDTO()
            : base()
        {
        }

    }
    #endregion
    #region MED_Medicals Medicals
    //-------------------------------------------------------
    //  MED_Medicals DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Medicals.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Medicals", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Medicals))]
    public class MedicalsDTO : BaseObject<MedicalsDTO>, iTimeBusinessLayer.IData.IMedicalsDTO
    {
        /// <summary>
        /// Column Name: med_code,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("MED_Code", false, false, null, null)]
        public int MED_Code { get; set; }

        /// <summary>
        /// Column Name: med_name,  Base Type: character varying (40 Chars)
        /// </summary>
        [DataMapping("MED_Name", true, false, null, null)]
        public string MED_Name { get; set; }


        /// <summary>
        /// No defaults are set. MED_Name stays null on a new instance.
        /// </summary>
        public MedicalsDTO()
            : base()
        {
        }

    }
    #endregion
    #region NTY_Note_Type Note_Type
    //-------------------------------------------------------
    //  NTY_Note_Type DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Note_Type.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Note_Type", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Note_Type))]
    public class Note_TypeDTO : BaseObject<Note_TypeDTO>, iTimeBusinessLayer.IData.INote_TypeDTO
    {
        /// <summary>
        /// Column Name: nty_id,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("NTY_Id", false, false, null, null)]
        public int NTY_Id { get; set; }

        /// <summary>
        /// Column Name: nty_code,  Base Type: character varying (40 Chars)
        /// </summary>
        [DataMapping("NTY_Code", true, false, null, null)]
        public string NTY_Code { get; set; }
     
        /// <summary>
        /// Mapped like the other non-key columns. It has no size note, and nothing here limits its
        /// length.
        /// </summary>
        [DataMapping("NTY_Description", true, false, null, null)]
        public string NTY_Description { get; set; }


        /// <summary>
        /// No defaults are set. NTY_Code and NTY_Description stay null on a new instance.
        /// </summary>
        public Note_TypeDTO()
            : base()
        {
        }

    }
    #endregion
    #region ORG_Organisation Organisation
    //-------------------------------------------------------
    //  ORG_Organisation DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object Organisation.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Organisation", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Organisation))]
    public class OrganisationDTO : BaseObject<OrganisationDTO>, iTimeBusinessLayer.IData.IOrganisationDTO
    {
        /// <summary>
        /// Column Name: org_id,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ORG_ID", false, false, null, null)]
        public int ORG_ID { get; set; }

        /// <summary>
        /// Column Name: org_name,  Base Type: character varying (50 Chars)
        /// </summary>
        [DataMapping("ORG_Name", true, false, null, null)]
        public string ORG_Name { get; set; }

	/// <summary>
	/// Nullable, so an organisation without this date maps to null rather than DateTime.MinValue.
	/// </summary>
	[DataMapping("ORG_CustomDate1", true, false, null, null)]
        public Nullable<DateTime>  ORG_CustomDate1 { get; set; }

        /// <summary>
        /// No defaults are set. ORG_Name and ORG_CustomDate1 stay null on a new instance.
        /// </summary>
        public OrganisationDTO()
            : base()
        {
        }

    }
    #endregion

    #region OTA_Overtime Apportionment OvertimeApportionment
    //-------------------------------------------------------
    //  OTA_Overtime Apportionment DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object OvertimeApportionment.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Overtime Apportionment", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.OvertimeApportionment))]
    public class OvertimeApportionmentDTO : BaseKeyWrite<OvertimeApportionmentDTO>, iTimeBusinessLayer.IData.IOvertimeApportionmentDTO
    {
        /// <summary>
        /// Column Name: ota_otd_code,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OTA_OTD_Code", true, false, null, null)]
        public int OTA_OTD_Code { get; set; }

        /// <summary>
        /// Column Name: ota_clock_no,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OTA_Clock_No", true, false, null, null)]
        public int OTA_Clock_No { get; set; }

        /// <summary>
        /// Column Name: ota_shift_date,  Base Type: date
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OTA_Shift_Date", true, false, null, null)]
        public DateTime OTA_Shift_Date { get; set; }

        /// <summary>
        /// Column Name: ota_type,  Base Type: character (1 Chars)
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OTA_Type", true, false, null, null)]
        public Char OTA_Type { get; set; }

        /// <summary>
        /// Column Name: ota_type_id,  Base Type: integer
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OTA_Type_Id", true, false, null, null)]
        public int OTA_Type_Id { get; set; }

        /// <summary>
        /// Column Name: ota_time,  Base Type: integer
        /// </summary>
        [DataMapping("OTA_Time", true, false, null, null)]
        public int OTA_Time { get; set; }

        /// <summary>
        /// Column Name: ota_toil_type,  Base Type: character (1 Chars)
        /// </summary>
        [DataMapping("OTA_TOIL_Type", true, false, null, null)]
        public string OTA_TOIL_Type { get; set; }

        /// <summary>
        /// Column Name: ota_toil_gridid,  Base Type: integer
        /// </summary>
        [DataMapping("OTA_TOIL_GridId", true, false, null, null)]
        public int OTA_TOIL_GridId { get; set; }


        /// <summary>
        /// The key is the combination of OTA_OTD_Code, OTA_Clock_No, OTA_Shift_Date, OTA_Type and
        /// OTA_Type_Id, so one overtime row can hold several splits, each told apart by the record
        /// it created.
        /// OTA_Shift_Date is non-nullable, so an unset instance carries DateTime.MinValue in a key
        /// column.
        /// </summary>
        public OvertimeApportionmentDTO()
            : base()
        {
            // Same value as the int default, written out explicitly. OTA_Type stays the NUL
            // character and OTA_TOIL_Type stays null unless set.
            OTA_TOIL_GridId = 0;
        }

    }
    #endregion
    #region OVC_Overtime Categories OvertimeCategories
    //-------------------------------------------------------
    //  OVC_Overtime Categories DTO Object
    //-------------------------------------------------------
    /// <summary>
    /// Class used to represent the DTO Object OvertimeCategories.
    /// This type is used to transfer objects between the client and server.
    /// </summary>
    [TableMapping("Overtime Categories", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.OvertimeCategories))]
    public class OvertimeCategoriesDTO : BaseKeyWrite<OvertimeCategoriesDTO>, iTimeBusinessLayer.IData.IOvertimeCategoriesDTO
    {
        /// <summary>
        /// Column Name: ovc_code,  Base Type: character varying (2 Chars)
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OVC_Code", true, false, null, null)]
        public string OVC_Code { get; set; }

        /// <summary>
        /// Column Name: ovc_name,  Base Type: character varying (40 Chars)
        /// </summary>
        [DataMapping("OVC_Name", true, false, null, null)]
        public string OVC_Name { get; set; }

        /// <summary>
        /// Column Name: ovc_min_hrs,  Base Type: integer
        /// </summary>
        [DataMapping("OVC_Min_Hrs", true, false, null, null)]
        public Nullable<int> OVC_Min_Hrs { get; set; }

        /// <summary>
        /// Column Name: ovc_rate,  Base Type: numeric (16,4)
        /// </summary>
        [DataMapping("OVC_Rate", true, false, null, null)]
        public Nullable<decimal> OVC_Rate { get; set; }

        /// <summary>
        /// Nullable, but the constructor sets it to 0, so a new category never starts with null
        /// here.
        /// </summary>
        [DataMapping("OVC_Factor", true, false, null, null)]
        public Nullable<int> OVC_Factor { get; set; }

	/// <summary>
	/// Custom columns are mapped the same way as the named columns. The constructor empties all
	/// five.
	/// </summary>
	[DataMapping("OVC_Custom1", true, false, null, null)]
        public string OVC_Custom1 { get; set; }
	
	[DataMapping("OVC_Custom2", true, false, null, null)]
        public string OVC_Custom2 { get; set; }
	
	[DataMapping("OVC_Custom3", true, false, null, null)]
        public string OVC_Custom3 { get; set; }
	
	[DataMapping("OVC_Custom4", true, false, null, null)]
        public string OVC_Custom4 { get; set; }
	
	[DataMapping("OVC_Custom5", true, false, null, null)]
        public string OVC_Custom5 { get; set; }

	/// <summary>
	/// Non-nullable int, so a row can never carry null here. It is set to 0 explicitly in the
	/// constructor.
	/// </summary>
	[DataMapping("OVC_Apportion", true, false, null, null)]
        public int OVC_Apportion { get; set; }	
	

        /// <summary>
        /// Sets every non-key column except OVC_Name to a zero or empty value, so new categories
        /// send no nulls for them. OVC_Code and OVC_Name stay null until assigned.
        /// </summary>
        public OvertimeCategoriesDTO()
            : base()
        {
            // Factor, minimum hours and rate start at zero rather than null even though their
            // columns are nullable.
            OVC_Factor = 0;
	OVC_Min_Hrs = 0;
	// The 0M literal keeps this a decimal zero, matching the numeric (16,4) column.
	OVC_Rate = 0M;
	// Custom fields start empty rather than null, the same pattern used for the job custom fields.
	OVC_Custom1 = "";
	OVC_Custom2 = "";
	OVC_Custom3 = "";
	OVC_Custom4 = "";
	OVC_Custom5 = "";
	OVC_Apportion = 0;
        }

    }
    #endregion

}
