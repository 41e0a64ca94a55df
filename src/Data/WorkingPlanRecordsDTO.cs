/*
 * Declares data-transfer classes that tie properties to columns of named tables or query results
 * through the welrobex mapping attributes, each class also naming its entity type with the Entity
 * attribute. Most derive from BaseObject of their own type and implement a matching interface. Key
 * columns carry TableUniqueKey, and Link_EMP2CCDTO carries it on two properties. Four classes
 * derive from nothing shown here, and the two grid classes add a source name to each mapping.
 * Apart from constructors that set starting values, the classes hold no logic.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// TableMappingAttribute and the shorter TableMapping used elsewhere name the same attribute,
    /// since C# lets the Attribute suffix be left off.
    /// </summary>
    [TableMappingAttribute("Working Plan Records")]
    [Entity(typeof(WorkingPlanRecords))]
    public class WorkingPlanRecordsDTO : BaseObject<WorkingPlanRecordsDTO>, IWorkingPlanRecordsDTO
    {
        /// <summary>
        /// The key column is the only mapping in this class given a second argument, false, a
        /// pattern shared by the Id keys of the other single-key tables.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("WPR_Id", false)]
        public int WPR_Id {get;set;}
        /// <summary>
        /// Clock number and shift date are nullable, so a row may lack either one without the value
        /// turning into zero or DateTime.MinValue.
        /// </summary>
        [DataMapping("WPR_Clock_No")]
        public int? WPR_Clock_No {get;set;}
        [DataMapping("WPR_Shift_Date")]
        public DateTime? WPR_Shift_Date {get;set;}
        [DataMapping("WPR_WPD_Code")]
        public string WPR_WPD_Code {get;set;}
    }



      /// <summary>
      /// Maps one row of the Link_Grouped_Exceptions table, pairing a Guid link id with an
      /// exception code.
      /// </summary>
      [TableMapping("Link_Grouped_Exceptions")]
      [Entity(typeof(Link_Grouped_Exceptions))]
      public class Link_Grouped_ExceptionsDTO : BaseObject<Link_Grouped_ExceptionsDTO>, ILink_Grouped_ExceptionsDTO
      {
            /// <summary>
            /// LGE_Id is the key and takes the same false second argument as the other Id keys.
            /// </summary>
            [TableUniqueKey]
            [DataMapping("LGE_Id", false)]
            public int LGE_Id { get; set; }
            /// <summary>
            /// LGE_Link_Id is a Guid rather than an int, so grouped rows share a link value that
            /// does not come from the integer key.
            /// </summary>
            [DataMapping("LGE_Link_Id")]
            public Guid LGE_Link_Id { get; set; }
            [DataMapping("LGE_EXC_Code")]
            public int LGE_EXC_Code { get; set; }
      }

      /// <summary>
      /// This class has no TableMapping and no BaseObject base class. It only implements its
      /// interface, so its columns come from whatever result its entity type reads.
      /// </summary>
      [Entity(typeof(welrobex_itime_RSA2_Employee_CheckCall_Anomalies))]
      public class welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO : Iisys_itime_RSA2_Employee_CheckCall_AnomaliesDTO
      {
          [DataMapping("Event_EXC_Code")]
          public int Event_EXC_Code { get; set; }
          [DataMapping("Event_Type_Code")]
          public int Event_Type_Code { get; set; }
          [DataMapping("Event_Time")]
          public DateTime Event_Time { get; set; }
          [DataMapping("Event_Description")]
          public string Event_Description { get; set; }
          /// <summary>
          /// The four Event flags are kept as strings, not bools, so callers must compare them
          /// against the exact text stored.
          /// </summary>
          [DataMapping("Event_Is_Expected")]
          public string Event_Is_Expected { get; set; }
          [DataMapping("Event_Is_Completed")]
          public string Event_Is_Completed { get; set; }
          [DataMapping("Event_Was_Missed")]
          public string Event_Was_Missed { get; set; }
          [DataMapping("Event_Is_Raised")]
          public string Event_Is_Raised { get; set; }
          /// <summary>
          /// The due-time window bounds are nullable, while Event_Time is not. A missing Event_Time
          /// therefore cannot be told apart from DateTime.MinValue here.
          /// </summary>
          [DataMapping("DueTime_Tolerance_Start")]
          public DateTime? DueTime_Tolerance_Start { get; set; }
          [DataMapping("DueTime_Tolerance_Finish")]
          public DateTime? DueTime_Tolerance_Finish { get; set; }
          [DataMapping("Site_Code")]
          public string Site_Code { get; set; }
      }



      /// <summary>
      /// Maps an employee-to-cost-centre link with pay, contract, holiday and leaving details.
      /// </summary>
      [TableMapping("Link_EMP2CC")]
      [Entity(typeof(Link_EMP2CC))]
      public class Link_EMP2CCDTO : BaseObject<Link_EMP2CCDTO>, ILink_EMP2CCDTO
      {
            /// <summary>
            /// EMP_ClockNumber and CC_Code are both marked TableUniqueKey, so a row is identified
            /// by the pair. One employee may appear once for each cost centre.
            /// </summary>
            [TableUniqueKey]
            [DataMapping("EMP_ClockNumber")]
            public int EMP_ClockNumber { get; set; }
            /// <summary>
            /// Unlike the Id keys elsewhere, this key mapping has no false second argument.
            /// </summary>
            [TableUniqueKey]
            [DataMapping("CC_Code")]
            public string CC_Code { get; set; }
            [DataMapping("ELC_Start_Date")]
            public DateTime? ELC_Start_Date { get; set; }
            [DataMapping("ELC_TUPE_Date")]
            public DateTime? ELC_TUPE_Date { get; set; }
            /// <summary>
            /// The pay, contract and holiday amounts are non-nullable decimals, so each holds a
            /// number even when never set.
            /// </summary>
            [DataMapping("ELC_Hourly_Rate")]
            public decimal ELC_Hourly_Rate { get; set; }
            [DataMapping("ELC_Contract_Hours")]
            public decimal ELC_Contract_Hours { get; set; }
            [DataMapping("ELC_Contract_Days")]
            public decimal ELC_Contract_Days { get; set; }
            [DataMapping("ELC_Average_Hours")]
            public decimal ELC_Average_Hours { get; set; }
            [DataMapping("ELC_Job_Code")]
            public string ELC_Job_Code { get; set; }
            [DataMapping("ELC_Hol_Entitled")]
            public decimal ELC_Hol_Entitled { get; set; }
            [DataMapping("ELC_Hol_Taken")]
            public decimal ELC_Hol_Taken { get; set; }
            [DataMapping("ELC_Leave_Date")]
            public DateTime? ELC_Leave_Date { get; set; }
            [DataMapping("ELC_Reason_Leave")]
            public string ELC_Reason_Leave { get; set; }
            [DataMapping("ELC_Custom1")]
            public string ELC_Custom1 { get; set; }
            [DataMapping("ELC_Custom2")]
            public string ELC_Custom2 { get; set; }
            [DataMapping("ELC_Custom3")]
            public string ELC_Custom3 { get; set; }
            [DataMapping("ELC_Custom4")]
            public string ELC_Custom4 { get; set; }
            [DataMapping("ELC_Custom5")]
            public string ELC_Custom5 { get; set; }

            /// <summary>
            /// CC_Name is typed object and has no DataMapping attribute, unlike every other
            /// property of this class. LinkedTimesheetsGridDTO below maps a string CC_Name from
            /// Cost Centres instead.
            /// </summary>
            public object CC_Name { get; set; }
            /// <summary>
            /// A new link starts with zero amounts and empty strings for job code and leaving
            /// reason. Those two text columns begin as "" rather than null, while the dates and
            /// Custom fields stay null.
            /// </summary>
            public Link_EMP2CCDTO()
            {
              ELC_Hourly_Rate = 0;
              ELC_Contract_Hours = 0;
              ELC_Contract_Days = 0;
              ELC_Average_Hours = 0;
              ELC_Job_Code = "";
              ELC_Hol_Entitled = 0;
              ELC_Hol_Taken = 0;
              ELC_Reason_Leave = "";
            }
      }

      /// <summary>
      /// Maps one contractor movement record from the Movement Contractors table. Its layout
      /// matches MovementVisitorsDTO column for column under an MVC prefix.
      /// </summary>
      [TableMapping("Movement Contractors")]
      [Entity(typeof(MovementContractors))]
      public class MovementContractorsDTO : BaseObject<MovementContractorsDTO>, IMovementContractorsDTO
      {
            [TableUniqueKey]
            [DataMapping("MVC_Id", false)]
            public int MVC_Id { get; set; }
            [DataMapping("MVC_TER_Code")]
            public string MVC_TER_Code { get; set; }
            [DataMapping("MVC_Clock_No")]
            public int? MVC_Clock_No { get; set; }
            [DataMapping("MVC_Badge_Id")]
            public string MVC_Badge_Id { get; set; }
            /// <summary>
            /// Reader and status are single nullable characters, not strings.
            /// </summary>
            [DataMapping("MVC_Reader")]
            public char? MVC_Reader { get; set; }
            [DataMapping("MVC_Status")]
            public char? MVC_Status { get; set; }
            [DataMapping("MVC_ZON_Code")]
            public string MVC_ZON_Code { get; set; }
            /// <summary>
            /// Date and time are held as two separate nullable DateTime values, so a caller must
            /// combine MVC_Date's date part with MVC_Time's time part to get one moment.
            /// </summary>
            [DataMapping("MVC_Date")]
            public DateTime? MVC_Date { get; set; }
            [DataMapping("MVC_Time")]
            public DateTime? MVC_Time { get; set; }
            [DataMapping("MVC_MVR_Code")]
            public string MVC_MVR_Code { get; set; }
            /// <summary>
            /// The logged date and time are non-nullable, so an unset value stays DateTime.MinValue
            /// rather than null.
            /// </summary>
            [DataMapping("MVC_Logged_Date")]
            public DateTime MVC_Logged_Date { get; set; }
            [DataMapping("MVC_Logged_Time")]
            public DateTime MVC_Logged_Time { get; set; }

            /// <summary>
            /// MVC_MVR_Code starts as the string "0" rather than null, so a record built without a
            /// movement reason still holds a value for that column.
            /// </summary>
            public MovementContractorsDTO()
            {
                MVC_MVR_Code = "0";
            }
      }


      /// <summary>
      /// Maps one visitor movement record from the Movement Visitors table, the visitor counterpart
      /// of MovementContractorsDTO.
      /// </summary>
      [TableMapping("Movement Visitors")]
      [Entity(typeof(MovementVisitors))]
      public class MovementVisitorsDTO : BaseObject<MovementVisitorsDTO>, IMovementVisitorsDTO
      {
            [TableUniqueKey]
            [DataMapping("MVV_Id", false)]
            public int MVV_Id { get; set; }
            [DataMapping("MVV_TER_Code")]
            public string MVV_TER_Code { get; set; }
            [DataMapping("MVV_Clock_No")]
            public int? MVV_Clock_No { get; set; }
            [DataMapping("MVV_Badge_Id")]
            public string MVV_Badge_Id { get; set; }
            [DataMapping("MVV_Reader")]
            public char? MVV_Reader { get; set; }
            [DataMapping("MVV_Status")]
            public char? MVV_Status { get; set; }
            [DataMapping("MVV_ZON_Code")]
            public string MVV_ZON_Code { get; set; }
            [DataMapping("MVV_Date")]
            public DateTime? MVV_Date { get; set; }
            [DataMapping("MVV_Time")]
            public DateTime? MVV_Time { get; set; }
            [DataMapping("MVV_MVR_Code")]
            public string MVV_MVR_Code { get; set; }
            /// <summary>
            /// As with contractors, the logged date and time cannot be null, unlike MVV_Date and
            /// MVV_Time.
            /// </summary>
            [DataMapping("MVV_Logged_Date")]
            public DateTime MVV_Logged_Date { get; set; }
            [DataMapping("MVV_Logged_Time")]
            public DateTime MVV_Logged_Time { get; set; }

            /// <summary>
            /// Gives MVV_MVR_Code the same "0" starting value as the contractor class.
            /// </summary>
            public MovementVisitorsDTO()
            {
                MVV_MVR_Code = "0";
            }
      }


      /// <summary>
      /// Maps a row of Visitor History, holding a visitor's identity, company, host, access code,
      /// leaving date and six custom fields.
      /// </summary>
      [TableMapping("Visitor History")]
      [Entity(typeof(VisitorHistory))]
      public class VisitorHistoryDTO : BaseObject<VisitorHistoryDTO>, IVisitorHistoryDTO
      {
            /// <summary>
            /// CVH_Id is the key here, not the clock number, so one clock number may recur across
            /// history rows. CVH_Clock_No is nullable.
            /// </summary>
            [TableUniqueKey]
            [DataMapping("CVH_Id", false)]
            public int CVH_Id { get; set; }
            [DataMapping("CVH_Clock_No")]
            public int? CVH_Clock_No { get; set; }
            [DataMapping("CVH_Badge_Id")]
            public string CVH_Badge_Id { get; set; }
            [DataMapping("CVH_Forename")]
            public string CVH_Forename { get; set; }
            [DataMapping("CVH_Surname")]
            public string CVH_Surname { get; set; }
            /// <summary>
            /// Gender and type are nullable single characters.
            /// </summary>
            [DataMapping("CVH_Gender")]
            public char? CVH_Gender { get; set; }
            [DataMapping("CVH_Company")]
            public string CVH_Company { get; set; }
            [DataMapping("CVH_Visiting")]
            public string CVH_Visiting { get; set; }
            [DataMapping("CVH_ACL_Code")]
            public string CVH_ACL_Code { get; set; }
            [DataMapping("CVH_Date_Leaving")]
            public DateTime? CVH_Date_Leaving { get; set; }
            [DataMapping("CVH_Note")]
            public string CVH_Note { get; set; }
            [DataMapping("CVH_Type")]
            public char? CVH_Type { get; set; }
            [DataMapping("CVH_Telephone")]
            public string CVH_Telephone { get; set; }
            [DataMapping("CVH_Custom1")]
            public string CVH_Custom1 { get; set; }
            [DataMapping("CVH_Custom2")]
            public string CVH_Custom2 { get; set; }
            [DataMapping("CVH_Custom3")]
            public string CVH_Custom3 { get; set; }
            [DataMapping("CVH_Custom4")]
            public string CVH_Custom4 { get; set; }
            [DataMapping("CVH_Custom5")]
            public string CVH_Custom5 { get; set; }
            [DataMapping("CVH_Custom6")]
            public string CVH_Custom6 { get; set; }
            /// <summary>
            /// Sets all six Custom fields to null, so a new history row starts with no custom
            /// values.
            /// </summary>
            public VisitorHistoryDTO()
            {
              CVH_Custom1 = null;
              CVH_Custom2 = null;
              CVH_Custom3 = null;
              CVH_Custom4 = null;
              CVH_Custom5 = null;
              CVH_Custom6 = null;
            }

      }

      /// <summary>
      /// Maps the Visitors table, holding a visitor's identity, the zone and terminal last seen,
      /// raw badge details and card-set numbers.
      /// </summary>
      [TableMapping("Visitors")]
      [Entity(typeof(Visitors))]
      public class VisitorsDTO : BaseObject<VisitorsDTO>, IVisitorsDTO
      {
            /// <summary>
            /// The key is the visitor's clock number, marked with the false second argument like
            /// the Id keys.
            /// </summary>
            [TableUniqueKey]
            [DataMapping("VIS_ClockNumber", false)]
            public int VIS_ClockNumber { get; set; }
            [DataMapping("VIS_Badge_Id")]
            public string VIS_Badge_Id { get; set; }
            [DataMapping("VIS_Forename")]
            public string VIS_Forename { get; set; }
            [DataMapping("VIS_Surname")]
            public string VIS_Surname { get; set; }
            [DataMapping("VIS_Gender")]
            public char? VIS_Gender { get; set; }
            [DataMapping("VIS_Company")]
            public string VIS_Company { get; set; }
            [DataMapping("VIS_Visiting")]
            public string VIS_Visiting { get; set; }
            [DataMapping("VIS_Date_Leaving")]
            public DateTime? VIS_Date_Leaving { get; set; }
            [DataMapping("VIS_Notes")]
            public string VIS_Notes { get; set; }
            [DataMapping("VIS_ZON_Code")]
            public string VIS_ZON_Code { get; set; }
            [DataMapping("VIS_TER_Code")]
            public string VIS_TER_Code { get; set; }
            /// <summary>
            /// Terminal reader, zone date and zone time are nullable and stored separately, as in
            /// the movement tables.
            /// </summary>
            [DataMapping("VIS_TER_Reader")]
            public char? VIS_TER_Reader { get; set; }
            [DataMapping("VIS_ZON_Date")]
            public DateTime? VIS_ZON_Date { get; set; }
            [DataMapping("VIS_ZON_Time")]
            public DateTime? VIS_ZON_Time { get; set; }
            [DataMapping("VIS_Telephone")]
            public string VIS_Telephone { get; set; }
            [DataMapping("VIS_PDA_CHK")]
            public string VIS_PDA_CHK { get; set; }
            [DataMapping("VIS_VCustom1")]
            public string VIS_VCustom1 { get; set; }
            [DataMapping("VIS_VCustom2")]
            public string VIS_VCustom2 { get; set; }
            [DataMapping("VIS_VCustom3")]
            public string VIS_VCustom3 { get; set; }
            [DataMapping("VIS_VCustom4")]
            public string VIS_VCustom4 { get; set; }
            [DataMapping("VIS_VCustom5")]
            public string VIS_VCustom5 { get; set; }
            [DataMapping("VIS_VCustom6")]
            public string VIS_VCustom6 { get; set; }
            /// <summary>
            /// VIS_RawBadgeID holds the raw badge value, and VIS_RawBadgeInUse is a text flag whose
            /// starting value comes from the constructor.
            /// </summary>
            [DataMapping("VIS_RawBadgeID")]
            public string VIS_RawBadgeID { get; set; }
            [DataMapping("VIS_RawBadgeInUse")]
            public string VIS_RawBadgeInUse { get; set; }
            [DataMapping("VIS_ACP_Code")]
            public string VIS_ACP_Code { get; set; }
            /// <summary>
            /// The two card-set numbers are non-nullable ints, so they read as 0 until set.
            /// </summary>
            [DataMapping("VIS_CardSet")]
            public int VIS_CardSet { get; set; }
            [DataMapping("VIS_CardSetRawBadge")]
            public int VIS_CardSetRawBadge { get; set; }

            /// <summary>
            /// A new visitor starts with VIS_PDA_CHK as a single space, VIS_RawBadgeInUse as "N"
            /// and all six VCustom fields null. Any code comparing these columns must expect those
            /// exact starting strings.
            /// </summary>
            public VisitorsDTO()
            {
              VIS_PDA_CHK = " ";
              VIS_RawBadgeInUse = "N";
              VIS_VCustom1 = null;
              VIS_VCustom2 = null;
              VIS_VCustom3 = null;
              VIS_VCustom4 = null;
              VIS_VCustom5 = null;
              VIS_VCustom6 = null;
            }
      }


            /// <summary>
            /// Shares the Link_EMP2CC table mapping but derives from nothing shown here. Each
            /// mapping names its source as a fourth argument, and CC_Name comes from Cost Centres
            /// rather than the link table.
            /// </summary>
            [TableMapping("Link_EMP2CC")]
            [Entity(typeof(LinkedTimesheetsGrid))]
        public class LinkedTimesheetsGridDTO: ILinkedTimesheetsGridDTO
        {
                [DataMapping("CC_Code", true, false, "Link_EMP2CC")]
                public string CC_Code { get; set; }
                /// <summary>
                /// The hourly rate here is nullable, unlike the non-nullable ELC_Hourly_Rate in
                /// Link_EMP2CCDTO.
                /// </summary>
                [DataMapping("ELC_Hourly_Rate", true, false, "Link_EMP2CC")]
                public decimal? ELC_Hourly_Rate { get; set; }
                [DataMapping("ELC_Leave_Date", true, false, "Link_EMP2CC")]
                public DateTime? ELC_Leave_Date { get; set; }
                /// <summary>
                /// CC_Name is the one column sourced from Cost Centres, giving the grid a readable
                /// name beside each CC_Code.
                /// </summary>
                [DataMapping("CC_Name", true, false, "Cost Centres")]
                public string CC_Name { get; set; }
        }


        /// <summary>
        /// Maps the Link_EMP2EMP table, pairing a clock number with an employee id.
        /// </summary>
        [TableMapping("Link_EMP2EMP")]
        [Entity(typeof(Link_EMP2EMP))]
        public class Link_EMP2EMPDTO : BaseObject<Link_EMP2EMPDTO>, ILink_EMP2EMPDTO
        {
            /// <summary>
            /// The clock number alone is the key, so each clock number links to at most one
            /// LEMP_EMP_ID.
            /// </summary>
            [TableUniqueKey]
            [DataMapping("LEMP_EMP_ClockNumber", false)]
            public int LEMP_EMP_ClockNumber { get; set; }
            [DataMapping("LEMP_EMP_ID")]
            public int LEMP_EMP_ID { get; set; }
        }

        /// <summary>
        /// This class has neither a table mapping nor a base class and holds only a single bool
        /// status.
        /// </summary>
        [Entity(typeof(welrobex_itime_RSA2_ClosePosition))]
        public class welrobex_itime_RSA2_ClosePositionDTO : Iisys_itime_RSA2_ClosePositionDTO
        {
            [DataMapping("")]
            public bool status { get; set; }
        }
        /// <summary>
        /// This grid class has no table mapping and no interface. Its mappings name sources by the
        /// short prefixes sr, sr2, em1, em2, em3 and wd, so request, requester, target, swap and
        /// weekday fields all come from one result row.
        /// </summary>
        [Entity(typeof(ShiftSwapAcceptDeclineGrid))]
        public class ShiftSwapAcceptDeclineGridDTO
        {
            [DataMapping("SWR_ID", true, false, "sr")]
            public int SWR_ID { get; set; }
            [DataMapping("SWR_Shift_Date", true, false, "sr")]
            public DateTime SWR_Shift_Date { get; set; }
            /// <summary>
            /// REQ_TYPE is the only mapping in this class without a source argument.
            /// </summary>
            [DataMapping("REQ_TYPE")]
            public String REQ_TYPE { get; set; }
            [DataMapping("SWR_Clock_No", true, false, "sr")]
            public int SWR_Clock_No { get; set; }
            [DataMapping("REQ_FORENAME", true, false, "em1")]
            public string REQ_FORENAME { get; set; }
            [DataMapping("REQ_SURNAME", true, false, "em1")]
            public string REQ_SURNAME { get; set; }
            [DataMapping("WKD_Name", true, false, "wd")]
            public String WKD_Name { get; set; }
            [DataMapping("SWR_Request_Cover_Clock_No", true, false, "sr")]
            public int SWR_Request_Cover_Clock_No { get; set; }
            [DataMapping("TAR_FORENAME", true, false, "em2")]
            public String TAR_FORENAME { get; set; }
            [DataMapping("TAR_SURNAME", true, false, "em2")]
            public String TAR_SURNAME { get; set; }
            [DataMapping("SWP_FORENAME", true, false, "em3")]
            public string SWP_FORENAME { get; set; }
            [DataMapping("SWP_SURNAME", true, false, "em3")]
            public string SWP_SURNAME { get; set; }
            /// <summary>
            /// SWP_CLOCKNO comes from sr2, a different source from SWR_Clock_No and
            /// SWR_Request_Cover_Clock_No, which both come from sr.
            /// </summary>
            [DataMapping("SWP_CLOCKNO", true, false, "sr2")]
            public int SWP_CLOCKNO { get; set; }
        }


}
