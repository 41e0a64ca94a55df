/*
 * Holds one row of the "Working Days" table as a flat set of auto-properties, each tagged with a
 * DataMapping attribute carrying the matching column name, and names the WorkingDays business type
 * through the Entity attribute. The constructor is the only code with behaviour: it gives most
 * DateTime? properties the value 1 January 1900 at midnight, gives two char properties 'Y', and
 * fills the creator string, so a new instance starts with those values instead of nulls. Many of
 * those assignments go through GeneralHelper.SetDynamicProperty with property names built from a
 * prefix and a loop index, so which properties get set depends on the loop bounds lining up with
 * the declared property numbers. Every property the constructor leaves alone stays null until
 * something assigns it, including all string and int? properties and most char? ones.
 */
using System;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Helper;

using System.Linq.Expressions;


using welrobex.Common.Data.DataAttributes;


namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// The table attribute passes the name "Working Days" with a null second argument, and the
    /// Entity attribute points at the WorkingDays business type. The class passes itself as the
    /// type argument to BaseKeyWrite, so the base class is typed to this DTO.
    /// </summary>
    [TableMapping("Working Days", null)]
    [Entity(typeof(iTimeBusinessLayer.Business.WorkingDays))]
    public class WorkingDaysDTO : BaseKeyWrite<WorkingDaysDTO>, IWorkingDaysDTO

    {

        #region Constructor




        /// <summary>
        /// Default Constructor
        /// </summary>
        public WorkingDaysDTO()
        {

            // Built with the year, month and day constructor, this is 1900-01-01 00:00:00 with
            // DateTimeKind.Unspecified. DateTime is a value type, so each assignment below stores
            // its own copy and the fields share no state through this variable.
            var jobNS = new DateTime(1900, 01, 01);

            // This is the only non-nullable char property, so without this line a new instance
            // would hold '\0' here rather than 'Y'.
            WKD_AutoClockFinishFromActivity = 'Y';
            WKD_Created_By = "welrobex.SM";

            // Only the holiday flag gets a default; the similar WKD_Contracted flag is never
            // assigned here and starts as null.
            WKD_HOL_Contracted = 'Y';

            // These are the fixed, non-numbered time properties; each one named here starts at the
            // 1900-01-01 value instead of null.
            WKD_Start = jobNS;
            WKD_Finish = jobNS;
            WKD_Contracted_Hours = jobNS;
            WKD_Core1_Start = jobNS;
            WKD_Core1_Finish = jobNS;
            WKD_Core2_Start = jobNS;
            WKD_Core2_Finish = jobNS;
            WKD_Max_Hours = jobNS;

            // The bound i <= 5 gives six passes (indices 0 to 5) and 24 calls in total. The
            // properties with index 6 (WKD_Unit6, WKD_Point6, WKD_Test6, WKD_Calc6) fall outside
            // the loop and start as null.
            for (int i = 0; i <= 5; i++)
            {

                // The property name is built as a string, so for i = 2 the four calls use
                // "WKD_Unit2", "WKD_Point2", "WKD_Test2" and "WKD_Calc2". The compiler never
                // checks these strings, so renaming one of those properties also means changing
                // the prefix here.
                GeneralHelper.SetDynamicProperty(this, "WKD_Unit" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_Point" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_Test" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_Calc" + i.ToString(), jobNS);
            }

            // The Auto and Zone sets are numbered from 1, so the loop starts at 1. Starting at 0
            // would build names such as "WKD_Auto_S0", which no property here carries. Ten passes
            // make 40 calls, and they cover only the S and F members. The matching WKD_Auto_Tn and
            // WKD_Zone_Tn strings are never assigned and stay null.
            for (int i = 1; i <= 10; i++)
            {
                GeneralHelper.SetDynamicProperty(this, "WKD_Auto_S" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_Auto_F" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_Zone_S" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_Zone_F" + i.ToString(), jobNS);
            }

            // The target time is set after the loops. Its position does not matter, because no
            // assignment in this constructor reads another property.
            WKD_Target_Hours = jobNS;

            // Five passes make 15 calls, which set only the time parts of each overtime entry. The
            // WKD_OTFixed_Cn and WKD_OTZoned_Cn codes, the WKD_OTFixed_An and WKD_OTZoned_An
            // flags, and the later "1" flag sets all keep their null default.
            for (int i = 1; i <= 5; i++)
            {
                GeneralHelper.SetDynamicProperty(this, "WKD_OTFixed_H" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_OTZoned_S" + i.ToString(), jobNS);
                GeneralHelper.SetDynamicProperty(this, "WKD_OTZoned_F" + i.ToString(), jobNS);
            }

            // These are the clock, holiday and anomaly time properties, and they are the last ones
            // the constructor sets. The int? properties next to them (WKD_AutoClockDays,
            // WKD_Contracted_Mins) are left null.
            WKD_AutoClockStart = jobNS;
            WKD_StartClockTime = jobNS;
            WKD_AutoClockFinish = jobNS;
            WKD_FinishClockTime = jobNS;
            WKD_HOL_Total = jobNS;
            WKD_HOL_AM = jobNS;
            WKD_HOL_PM = jobNS;
            WKD_Anomaly_Time = jobNS;
            WKD_Due_On_Shift = jobNS;

        }
        #endregion


     

        /// <summary>
        /// WKD_Code is the only property marked with TableUniqueKey. The constructor does not fill
        /// it, so a new instance starts with a null key until a caller assigns one.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("WKD_Code", true, false)]
        public string WKD_Code { get; set; }

        /// <summary>
        /// Every DataMapping in this class repeats its property's own name as the column string and
        /// passes the same two flags, true and false. A new property should follow that form so its
        /// column string matches its name.
        /// </summary>
        [DataMapping("WKD_Name", true, false)]
        public string WKD_Name { get; set; }

        /// <summary>
        /// A nullable DateTime is used for each time value, so null stays possible even though the
        /// constructor puts the 1900-01-01 value in each of the ones it sets.
        /// </summary>
        [DataMapping("WKD_Start", true, false)]
        public DateTime? WKD_Start { get; set; }

        [DataMapping("WKD_Finish", true, false)]
        public DateTime? WKD_Finish { get; set; }

        [DataMapping("WKD_Contracted_Hours", true, false)]
        public DateTime? WKD_Contracted_Hours { get; set; }

        [DataMapping("WKD_Core1_Start", true, false)]
        public DateTime? WKD_Core1_Start { get; set; }

        [DataMapping("WKD_Core1_Finish", true, false)]
        public DateTime? WKD_Core1_Finish { get; set; }

        [DataMapping("WKD_Core2_Start", true, false)]
        public DateTime? WKD_Core2_Start { get; set; }

        [DataMapping("WKD_Core2_Finish", true, false)]
        public DateTime? WKD_Core2_Finish { get; set; }

        [DataMapping("WKD_Max_Hours", true, false)]
        public DateTime? WKD_Max_Hours { get; set; }

        /// <summary>
        /// WKD_Late is a nullable char that the constructor does not set, so it starts as null, not
        /// 'Y'.
        /// </summary>
        [DataMapping("WKD_Late", true, false)]
        public char? WKD_Late { get; set; }

        /// <summary>
        /// These string codes, like every string property in the class, have no default and start
        /// as null.
        /// </summary>
        [DataMapping("WKD_OVG_Code", true, false)]
        public string WKD_OVG_Code { get; set; }

        /// <summary>
        /// Four properties (Unit, Point, Test, Calc) are repeated for indices 0 to 6, which makes
        /// 28 properties. The constructor loop sets only indices 0 to 5 of them.
        /// </summary>
        [DataMapping("WKD_Unit0", true, false)]
        public DateTime? WKD_Unit0 { get; set; }

        [DataMapping("WKD_Point0", true, false)]
        public DateTime? WKD_Point0 { get; set; }

        [DataMapping("WKD_Test0", true, false)]
        public DateTime? WKD_Test0 { get; set; }

        [DataMapping("WKD_Calc0", true, false)]
        public DateTime? WKD_Calc0 { get; set; }

        [DataMapping("WKD_Unit1", true, false)]
        public DateTime? WKD_Unit1 { get; set; }

        [DataMapping("WKD_Point1", true, false)]
        public DateTime? WKD_Point1 { get; set; }

        [DataMapping("WKD_Test1", true, false)]
        public DateTime? WKD_Test1 { get; set; }

        [DataMapping("WKD_Calc1", true, false)]
        public DateTime? WKD_Calc1 { get; set; }

        [DataMapping("WKD_Unit2", true, false)]
        public DateTime? WKD_Unit2 { get; set; }

        [DataMapping("WKD_Point2", true, false)]
        public DateTime? WKD_Point2 { get; set; }

        [DataMapping("WKD_Test2", true, false)]
        public DateTime? WKD_Test2 { get; set; }

        [DataMapping("WKD_Calc2", true, false)]
        public DateTime? WKD_Calc2 { get; set; }

        [DataMapping("WKD_Unit3", true, false)]
        public DateTime? WKD_Unit3 { get; set; }

        [DataMapping("WKD_Point3", true, false)]
        public DateTime? WKD_Point3 { get; set; }

        [DataMapping("WKD_Test3", true, false)]
        public DateTime? WKD_Test3 { get; set; }

        [DataMapping("WKD_Calc3", true, false)]
        public DateTime? WKD_Calc3 { get; set; }

        [DataMapping("WKD_Unit4", true, false)]
        public DateTime? WKD_Unit4 { get; set; }

        [DataMapping("WKD_Point4", true, false)]
        public DateTime? WKD_Point4 { get; set; }

        [DataMapping("WKD_Test4", true, false)]
        public DateTime? WKD_Test4 { get; set; }

        [DataMapping("WKD_Calc4", true, false)]
        public DateTime? WKD_Calc4 { get; set; }

        [DataMapping("WKD_Unit5", true, false)]
        public DateTime? WKD_Unit5 { get; set; }

        [DataMapping("WKD_Point5", true, false)]
        public DateTime? WKD_Point5 { get; set; }

        [DataMapping("WKD_Test5", true, false)]
        public DateTime? WKD_Test5 { get; set; }

        [DataMapping("WKD_Calc5", true, false)]
        public DateTime? WKD_Calc5 { get; set; }

        /// <summary>
        /// Index 6 is the last group of four. The constructor loop stops at 5, so these four
        /// properties start as null.
        /// </summary>
        [DataMapping("WKD_Unit6", true, false)]
        public DateTime? WKD_Unit6 { get; set; }

        [DataMapping("WKD_Point6", true, false)]
        public DateTime? WKD_Point6 { get; set; }

        [DataMapping("WKD_Test6", true, false)]
        public DateTime? WKD_Test6 { get; set; }

        [DataMapping("WKD_Calc6", true, false)]
        public DateTime? WKD_Calc6 { get; set; }

        /// <summary>
        /// Each numbered Auto entry is a triple of start time (S), finish time (F) and a string
        /// (T), repeated for 1 to 10. Only S and F get the constructor default.
        /// </summary>
        [DataMapping("WKD_Auto_S1", true, false)]
        public DateTime? WKD_Auto_S1 { get; set; }

        [DataMapping("WKD_Auto_F1", true, false)]
        public DateTime? WKD_Auto_F1 { get; set; }

        [DataMapping("WKD_Auto_T1", true, false)]
        public string WKD_Auto_T1 { get; set; }

        [DataMapping("WKD_Auto_S2", true, false)]
        public DateTime? WKD_Auto_S2 { get; set; }

        [DataMapping("WKD_Auto_F2", true, false)]
        public DateTime? WKD_Auto_F2 { get; set; }

        [DataMapping("WKD_Auto_T2", true, false)]
        public string WKD_Auto_T2 { get; set; }

        [DataMapping("WKD_Auto_S3", true, false)]
        public DateTime? WKD_Auto_S3 { get; set; }

        [DataMapping("WKD_Auto_F3", true, false)]
        public DateTime? WKD_Auto_F3 { get; set; }

        [DataMapping("WKD_Auto_T3", true, false)]
        public string WKD_Auto_T3 { get; set; }

        [DataMapping("WKD_Auto_S4", true, false)]
        public DateTime? WKD_Auto_S4 { get; set; }

        [DataMapping("WKD_Auto_F4", true, false)]
        public DateTime? WKD_Auto_F4 { get; set; }

        [DataMapping("WKD_Auto_T4", true, false)]
        public string WKD_Auto_T4 { get; set; }

        [DataMapping("WKD_Auto_S5", true, false)]
        public DateTime? WKD_Auto_S5 { get; set; }

        [DataMapping("WKD_Auto_F5", true, false)]
        public DateTime? WKD_Auto_F5 { get; set; }

        [DataMapping("WKD_Auto_T5", true, false)]
        public string WKD_Auto_T5 { get; set; }

        [DataMapping("WKD_Auto_S6", true, false)]
        public DateTime? WKD_Auto_S6 { get; set; }

        [DataMapping("WKD_Auto_F6", true, false)]
        public DateTime? WKD_Auto_F6 { get; set; }

        [DataMapping("WKD_Auto_T6", true, false)]
        public string WKD_Auto_T6 { get; set; }

        [DataMapping("WKD_Auto_S7", true, false)]
        public DateTime? WKD_Auto_S7 { get; set; }

        [DataMapping("WKD_Auto_F7", true, false)]
        public DateTime? WKD_Auto_F7 { get; set; }

        [DataMapping("WKD_Auto_T7", true, false)]
        public string WKD_Auto_T7 { get; set; }

        [DataMapping("WKD_Auto_S8", true, false)]
        public DateTime? WKD_Auto_S8 { get; set; }

        [DataMapping("WKD_Auto_F8", true, false)]
        public DateTime? WKD_Auto_F8 { get; set; }

        [DataMapping("WKD_Auto_T8", true, false)]
        public string WKD_Auto_T8 { get; set; }

        [DataMapping("WKD_Auto_S9", true, false)]
        public DateTime? WKD_Auto_S9 { get; set; }

        [DataMapping("WKD_Auto_F9", true, false)]
        public DateTime? WKD_Auto_F9 { get; set; }

        [DataMapping("WKD_Auto_T9", true, false)]
        public string WKD_Auto_T9 { get; set; }

        [DataMapping("WKD_Auto_S10", true, false)]
        public DateTime? WKD_Auto_S10 { get; set; }

        [DataMapping("WKD_Auto_F10", true, false)]
        public DateTime? WKD_Auto_F10 { get; set; }

        [DataMapping("WKD_Auto_T10", true, false)]
        public string WKD_Auto_T10 { get; set; }

        /// <summary>
        /// The Zone entries use the same S, F, T triple, numbered 1 to 10, and the constructor
        /// treats them the same way as the Auto entries.
        /// </summary>
        [DataMapping("WKD_Zone_S1", true, false)]
        public DateTime? WKD_Zone_S1 { get; set; }

        [DataMapping("WKD_Zone_F1", true, false)]
        public DateTime? WKD_Zone_F1 { get; set; }

        [DataMapping("WKD_Zone_T1", true, false)]
        public string WKD_Zone_T1 { get; set; }

        [DataMapping("WKD_Zone_S2", true, false)]
        public DateTime? WKD_Zone_S2 { get; set; }

        [DataMapping("WKD_Zone_F2", true, false)]
        public DateTime? WKD_Zone_F2 { get; set; }

        [DataMapping("WKD_Zone_T2", true, false)]
        public string WKD_Zone_T2 { get; set; }

        [DataMapping("WKD_Zone_S3", true, false)]
        public DateTime? WKD_Zone_S3 { get; set; }

        [DataMapping("WKD_Zone_F3", true, false)]
        public DateTime? WKD_Zone_F3 { get; set; }

        [DataMapping("WKD_Zone_T3", true, false)]
        public string WKD_Zone_T3 { get; set; }

        [DataMapping("WKD_Zone_S4", true, false)]
        public DateTime? WKD_Zone_S4 { get; set; }

        [DataMapping("WKD_Zone_F4", true, false)]
        public DateTime? WKD_Zone_F4 { get; set; }

        [DataMapping("WKD_Zone_T4", true, false)]
        public string WKD_Zone_T4 { get; set; }

        [DataMapping("WKD_Zone_S5", true, false)]
        public DateTime? WKD_Zone_S5 { get; set; }

        [DataMapping("WKD_Zone_F5", true, false)]
        public DateTime? WKD_Zone_F5 { get; set; }

        [DataMapping("WKD_Zone_T5", true, false)]
        public string WKD_Zone_T5 { get; set; }

        [DataMapping("WKD_Zone_S6", true, false)]
        public DateTime? WKD_Zone_S6 { get; set; }

        [DataMapping("WKD_Zone_F6", true, false)]
        public DateTime? WKD_Zone_F6 { get; set; }

        [DataMapping("WKD_Zone_T6", true, false)]
        public string WKD_Zone_T6 { get; set; }

        [DataMapping("WKD_Zone_S7", true, false)]
        public DateTime? WKD_Zone_S7 { get; set; }

        [DataMapping("WKD_Zone_F7", true, false)]
        public DateTime? WKD_Zone_F7 { get; set; }

        [DataMapping("WKD_Zone_T7", true, false)]
        public string WKD_Zone_T7 { get; set; }

        [DataMapping("WKD_Zone_S8", true, false)]
        public DateTime? WKD_Zone_S8 { get; set; }

        [DataMapping("WKD_Zone_F8", true, false)]
        public DateTime? WKD_Zone_F8 { get; set; }

        [DataMapping("WKD_Zone_T8", true, false)]
        public string WKD_Zone_T8 { get; set; }

        [DataMapping("WKD_Zone_S9", true, false)]
        public DateTime? WKD_Zone_S9 { get; set; }

        [DataMapping("WKD_Zone_F9", true, false)]
        public DateTime? WKD_Zone_F9 { get; set; }

        [DataMapping("WKD_Zone_T9", true, false)]
        public string WKD_Zone_T9 { get; set; }

        [DataMapping("WKD_Zone_S10", true, false)]
        public DateTime? WKD_Zone_S10 { get; set; }

        [DataMapping("WKD_Zone_F10", true, false)]
        public DateTime? WKD_Zone_F10 { get; set; }

        [DataMapping("WKD_Zone_T10", true, false)]
        public string WKD_Zone_T10 { get; set; }

        /// <summary>
        /// WKD_Contracted is a nullable char and is never set by the constructor. It is kept apart
        /// from WKD_HOL_Contracted, which does get 'Y'.
        /// </summary>
        [DataMapping("WKD_Contracted", true, false)]
        public char? WKD_Contracted { get; set; }

        /// <summary>
        /// WKD_Target_Hours is set in the constructor on its own between the loops, so it starts at
        /// the 1900-01-01 value.
        /// </summary>
        [DataMapping("WKD_Target_Hours", true, false)]
        public DateTime? WKD_Target_Hours { get; set; }

        /// <summary>
        /// Each fixed overtime entry is a triple of time (H), string (C) and nullable char (A),
        /// numbered 1 to 5. Only H is set in the constructor.
        /// </summary>
        [DataMapping("WKD_OTFixed_H1", true, false)]
        public DateTime? WKD_OTFixed_H1 { get; set; }

        [DataMapping("WKD_OTFixed_C1", true, false)]
        public string WKD_OTFixed_C1 { get; set; }

        [DataMapping("WKD_OTFixed_A1", true, false)]
        public char? WKD_OTFixed_A1 { get; set; }

        [DataMapping("WKD_OTFixed_H2", true, false)]
        public DateTime? WKD_OTFixed_H2 { get; set; }

        [DataMapping("WKD_OTFixed_C2", true, false)]
        public string WKD_OTFixed_C2 { get; set; }

        [DataMapping("WKD_OTFixed_A2", true, false)]
        public char? WKD_OTFixed_A2 { get; set; }

        [DataMapping("WKD_OTFixed_H3", true, false)]
        public DateTime? WKD_OTFixed_H3 { get; set; }

        [DataMapping("WKD_OTFixed_C3", true, false)]
        public string WKD_OTFixed_C3 { get; set; }

        [DataMapping("WKD_OTFixed_A3", true, false)]
        public char? WKD_OTFixed_A3 { get; set; }

        [DataMapping("WKD_OTFixed_H4", true, false)]
        public DateTime? WKD_OTFixed_H4 { get; set; }

        [DataMapping("WKD_OTFixed_C4", true, false)]
        public string WKD_OTFixed_C4 { get; set; }

        [DataMapping("WKD_OTFixed_A4", true, false)]
        public char? WKD_OTFixed_A4 { get; set; }

        [DataMapping("WKD_OTFixed_H5", true, false)]
        public DateTime? WKD_OTFixed_H5 { get; set; }

        [DataMapping("WKD_OTFixed_C5", true, false)]
        public string WKD_OTFixed_C5 { get; set; }

        [DataMapping("WKD_OTFixed_A5", true, false)]
        public char? WKD_OTFixed_A5 { get; set; }

        /// <summary>
        /// Each zoned overtime entry is a set of four: start (S), finish (F), string (C) and
        /// nullable char (A), numbered 1 to 5. The constructor sets S and F.
        /// </summary>
        [DataMapping("WKD_OTZoned_S1", true, false)]
        public DateTime? WKD_OTZoned_S1 { get; set; }

        [DataMapping("WKD_OTZoned_F1", true, false)]
        public DateTime? WKD_OTZoned_F1 { get; set; }

        [DataMapping("WKD_OTZoned_C1", true, false)]
        public string WKD_OTZoned_C1 { get; set; }

        [DataMapping("WKD_OTZoned_A1", true, false)]
        public char? WKD_OTZoned_A1 { get; set; }

        [DataMapping("WKD_OTZoned_S2", true, false)]
        public DateTime? WKD_OTZoned_S2 { get; set; }

        [DataMapping("WKD_OTZoned_F2", true, false)]
        public DateTime? WKD_OTZoned_F2 { get; set; }

        [DataMapping("WKD_OTZoned_C2", true, false)]
        public string WKD_OTZoned_C2 { get; set; }

        [DataMapping("WKD_OTZoned_A2", true, false)]
        public char? WKD_OTZoned_A2 { get; set; }

        [DataMapping("WKD_OTZoned_S3", true, false)]
        public DateTime? WKD_OTZoned_S3 { get; set; }

        [DataMapping("WKD_OTZoned_F3", true, false)]
        public DateTime? WKD_OTZoned_F3 { get; set; }

        [DataMapping("WKD_OTZoned_C3", true, false)]
        public string WKD_OTZoned_C3 { get; set; }

        [DataMapping("WKD_OTZoned_A3", true, false)]
        public char? WKD_OTZoned_A3 { get; set; }

        [DataMapping("WKD_OTZoned_S4", true, false)]
        public DateTime? WKD_OTZoned_S4 { get; set; }

        [DataMapping("WKD_OTZoned_F4", true, false)]
        public DateTime? WKD_OTZoned_F4 { get; set; }

        [DataMapping("WKD_OTZoned_C4", true, false)]
        public string WKD_OTZoned_C4 { get; set; }

        [DataMapping("WKD_OTZoned_A4", true, false)]
        public char? WKD_OTZoned_A4 { get; set; }

        [DataMapping("WKD_OTZoned_S5", true, false)]
        public DateTime? WKD_OTZoned_S5 { get; set; }

        [DataMapping("WKD_OTZoned_F5", true, false)]
        public DateTime? WKD_OTZoned_F5 { get; set; }

        [DataMapping("WKD_OTZoned_C5", true, false)]
        public string WKD_OTZoned_C5 { get; set; }

        [DataMapping("WKD_OTZoned_A5", true, false)]
        public char? WKD_OTZoned_A5 { get; set; }

        /// <summary>
        /// All four of these clock time properties are assigned the 1900-01-01 value in the
        /// constructor.
        /// </summary>
        [DataMapping("WKD_AutoClockStart", true, false)]
        public DateTime? WKD_AutoClockStart { get; set; }

        [DataMapping("WKD_StartClockTime", true, false)]
        public DateTime? WKD_StartClockTime { get; set; }

        [DataMapping("WKD_AutoClockFinish", true, false)]
        public DateTime? WKD_AutoClockFinish { get; set; }

        [DataMapping("WKD_FinishClockTime", true, false)]
        public DateTime? WKD_FinishClockTime { get; set; }

        /// <summary>
        /// WKD_AutoClockDays and WKD_Contracted_Mins are int? and start as null.
        /// WKD_Contracted_Mins sits beside the DateTime WKD_Contracted_Hours, and nothing in this
        /// class keeps the two values in step.
        /// </summary>
        [DataMapping("WKD_AutoClockDays", true, false)]
        public int? WKD_AutoClockDays { get; set; }

        [DataMapping("WKD_Contracted_Mins", true, false)]
        public int? WKD_Contracted_Mins { get; set; }

        /// <summary>
        /// This flag is one of the two char properties the constructor sets to 'Y'.
        /// </summary>
        [DataMapping("WKD_HOL_Contracted", true, false)]
        public char? WKD_HOL_Contracted { get; set; }

        /// <summary>
        /// WKD_HOL_Total, WKD_HOL_AM and WKD_HOL_PM are each set to the 1900-01-01 value. No code
        /// here derives the total from the AM and PM parts.
        /// </summary>
        [DataMapping("WKD_HOL_Total", true, false)]
        public DateTime? WKD_HOL_Total { get; set; }

        [DataMapping("WKD_HOL_AM", true, false)]
        public DateTime? WKD_HOL_AM { get; set; }

        [DataMapping("WKD_HOL_PM", true, false)]
        public DateTime? WKD_HOL_PM { get; set; }

        /// <summary>
        /// WKD_Fill_Gaps is a string, not a char flag, so it has no 'Y' default and starts as null.
        /// </summary>
        [DataMapping("WKD_Fill_Gaps", true, false)]
        public string WKD_Fill_Gaps { get; set; }

        [DataMapping("WKD_ACT_Code", true, false)]
        public string WKD_ACT_Code { get; set; }

        [DataMapping("WKD_CC_Code", true, false)]
        public string WKD_CC_Code { get; set; }

        /// <summary>
        /// WKD_Anomaly_Time and WKD_Due_On_Shift are the last two properties the constructor sets.
        /// </summary>
        [DataMapping("WKD_Anomaly_Time", true, false)]
        public DateTime? WKD_Anomaly_Time { get; set; }

        [DataMapping("WKD_Due_On_Shift", true, false)]
        public DateTime? WKD_Due_On_Shift { get; set; }

        /// <summary>
        /// The OTFixed1_A and OTZoned1_A sets are separate columns from the OTFixed_A and OTZoned_A
        /// flags declared above, even though they share numbering 1 to 5. Setting one set has no
        /// effect on the other, and none of them get a constructor default.
        /// </summary>
        [DataMapping("WKD_OTFixed1_A1", true, false)]
        public char? WKD_OTFixed1_A1 { get; set; }

        [DataMapping("WKD_OTFixed1_A2", true, false)]
        public char? WKD_OTFixed1_A2 { get; set; }

        [DataMapping("WKD_OTFixed1_A3", true, false)]
        public char? WKD_OTFixed1_A3 { get; set; }

        [DataMapping("WKD_OTFixed1_A4", true, false)]
        public char? WKD_OTFixed1_A4 { get; set; }

        [DataMapping("WKD_OTFixed1_A5", true, false)]
        public char? WKD_OTFixed1_A5 { get; set; }

        /// <summary>
        /// These five zoned flags mirror the OTFixed1 set and also start as null.
        /// </summary>
        [DataMapping("WKD_OTZoned1_A1", true, false)]
        public char? WKD_OTZoned1_A1 { get; set; }

        [DataMapping("WKD_OTZoned1_A2", true, false)]
        public char? WKD_OTZoned1_A2 { get; set; }

        [DataMapping("WKD_OTZoned1_A3", true, false)]
        public char? WKD_OTZoned1_A3 { get; set; }

        [DataMapping("WKD_OTZoned1_A4", true, false)]
        public char? WKD_OTZoned1_A4 { get; set; }

        [DataMapping("WKD_OTZoned1_A5", true, false)]
        public char? WKD_OTZoned1_A5 { get; set; }

        /// <summary>
        /// Unlike every other flag here, this char is non-nullable. It can never hold null, so
        /// readers need no HasValue check, and its 'Y' comes from the constructor.
        /// </summary>
        [DataMapping("WKD_AutoClockFinishFromActivity", true, false)]
        public char WKD_AutoClockFinishFromActivity { get; set; }

        /// <summary>
        /// WKD_Custom1 to WKD_Custom10 are plain strings and start as null. No code in this class
        /// gives them meaning or a value.
        /// </summary>
        [DataMapping("WKD_Custom1", true, false)]
        public string WKD_Custom1 { get; set; }

        [DataMapping("WKD_Custom2", true, false)]
        public string WKD_Custom2 { get; set; }

        [DataMapping("WKD_Custom3", true, false)]
        public string WKD_Custom3 { get; set; }

        [DataMapping("WKD_Custom4", true, false)]
        public string WKD_Custom4 { get; set; }

        [DataMapping("WKD_Custom5", true, false)]
        public string WKD_Custom5 { get; set; }

        [DataMapping("WKD_Custom6", true, false)]
        public string WKD_Custom6 { get; set; }

        [DataMapping("WKD_Custom7", true, false)]
        public string WKD_Custom7 { get; set; }

        [DataMapping("WKD_Custom8", true, false)]
        public string WKD_Custom8 { get; set; }

        [DataMapping("WKD_Custom9", true, false)]
        public string WKD_Custom9 { get; set; }

        [DataMapping("WKD_Custom10", true, false)]
        public string WKD_Custom10 { get; set; }

        /// <summary>
        /// WKD_OTTimedTarget is a nullable char that the constructor does not set.
        /// </summary>
        [DataMapping("WKD_OTTimedTarget", true, false)]
        public char? WKD_OTTimedTarget { get; set; }

        /// <summary>
        /// The constructor gives this string its fixed starting text. The setter is public, so any
        /// later assignment replaces that value.
        /// </summary>
        [DataMapping("WKD_Created_By", true, false)]
        public string WKD_Created_By { get; set; }

        /// <summary>
        /// WKD_STY_Code is the last mapped property and starts as null like the other codes.
        /// </summary>
        [DataMapping("WKD_STY_Code", true, false)]
        public string WKD_STY_Code { get; set; }

    }
}
