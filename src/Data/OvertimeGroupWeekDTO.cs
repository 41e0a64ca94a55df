/*
 * Holds one row of overtime group week settings as a data object, tied by its attributes to the
 * "Overtime Group Week" table and the OvertimeGroupWeek entity, and keyed by the string OGW_Code.
 * Besides its week-end, week-time and period columns, it carries five Weekly slots, each with an H
 * int?, a C string and an A char?. It also has non-nullable Weekly1 chars and two more plain char
 * columns. The constructor zeroes the six int? hour fields and sets every non-nullable char, so
 * none of those starts as null or unset.
 */
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{

    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using System;
    using iTimeBusinessLayer.IData;

    [TableMapping("Overtime Group Week")]
    [Entity(typeof(OvertimeGroupWeek))]
    public class OvertimeGroupWeekDTO :BaseKeyWrite<OvertimeGroupWeekDTO>,IOvertimeGroupWeekDTO
    {
        [TableUniqueKey]
        [DataMapping("OGW_Code")]
        public string OGW_Code { get; set; }

        [DataMapping("OGW_Name")]
        public string OGW_Name { get; set; }

        [DataMapping("OGW_Week_End")]
        public string OGW_Week_End { get; set; }

        [DataMapping("OGW_Week_Time")]
        public DateTime? OGW_Week_Time { get; set; }

        [DataMapping("OGW_Contracted")]
        public char? OGW_Contracted { get; set; }

        /// <summary>
        /// Target and slot hours here are int? rather than DateTime? as in the day object, and a
        /// new instance holds 0 in them rather than null.
        /// </summary>
        [DataMapping("OGW_Target_Hours")]
        public int? OGW_Target_Hours { get; set; }

        [DataMapping("OGW_Period")]
        public string OGW_Period { get; set; }

        [DataMapping("OGW_Weekly_H1")]
        public int? OGW_Weekly_H1 { get; set; }

        /// <summary>
        /// Each Weekly slot groups the H, C and A columns that share a digit, from 1 to 5. The C
        /// and A members get no constructor default and start null.
        /// </summary>
        [DataMapping("OGW_Weekly_C1")]
        public string OGW_Weekly_C1 { get; set; }

        [DataMapping("OGW_Weekly_A1")]
        public char? OGW_Weekly_A1 { get; set; }

        [DataMapping("OGW_Weekly_H2")]
        public int? OGW_Weekly_H2 { get; set; }

        [DataMapping("OGW_Weekly_C2")]
        public string OGW_Weekly_C2 { get; set; }

        [DataMapping("OGW_Weekly_A2")]
        public char? OGW_Weekly_A2 { get; set; }

        [DataMapping("OGW_Weekly_H3")]
        public int? OGW_Weekly_H3 { get; set; }

        [DataMapping("OGW_Weekly_C3")]
        public string OGW_Weekly_C3 { get; set; }

        [DataMapping("OGW_Weekly_A3")]
        public char? OGW_Weekly_A3 { get; set; }

        [DataMapping("OGW_Weekly_H4")]
        public int? OGW_Weekly_H4 { get; set; }

        [DataMapping("OGW_Weekly_C4")]
        public string OGW_Weekly_C4 { get; set; }

        [DataMapping("OGW_Weekly_A4")]
        public char? OGW_Weekly_A4 { get; set; }

        [DataMapping("OGW_Weekly_H5")]
        public int? OGW_Weekly_H5 { get; set; }

        [DataMapping("OGW_Weekly_C5")]
        public string OGW_Weekly_C5 { get; set; }

        [DataMapping("OGW_Weekly_A5")]
        public char? OGW_Weekly_A5 { get; set; }

        /// <summary>
        /// OGW_Weekly1_A1 to A5, OGW_Basic_Hours and OGW_Holiday_Included are plain char, so they
        /// always hold some character and can never be null, unlike the nullable A chars of the
        /// Weekly slots.
        /// </summary>
        [DataMapping("OGW_Weekly1_A1")]
        public char OGW_Weekly1_A1 { get; set; }

        [DataMapping("OGW_Weekly1_A2")]
        public char OGW_Weekly1_A2 { get; set; }

        [DataMapping("OGW_Weekly1_A3")]
        public char OGW_Weekly1_A3 { get; set; }

        [DataMapping("OGW_Weekly1_A4")]
        public char OGW_Weekly1_A4 { get; set; }

        [DataMapping("OGW_Weekly1_A5")]
        public char OGW_Weekly1_A5 { get; set; }

        [DataMapping("OGW_Basic_Hours")]
        public char OGW_Basic_Hours { get; set; }

        [DataMapping("OGW_Holiday_Included")]
        public char OGW_Holiday_Included { get; set; }

        public OvertimeGroupWeekDTO()
        {
            // new char() is U+0000, the same value a char property holds before assignment. It
            // becomes the starting value of every non-nullable char except OGW_Holiday_Included.
            char chrNull = new char();
            OGW_Target_Hours = 0;
            OGW_Weekly_H1 = 0;
            OGW_Weekly_H2 = 0;
            OGW_Weekly_H3 = 0;
            OGW_Weekly_H4 = 0;
            OGW_Weekly_H5 = 0;
            OGW_Basic_Hours = chrNull;
            // OGW_Holiday_Included is the only char given a printable default, 'N'.
            OGW_Holiday_Included = 'N';
            OGW_Weekly1_A1 = chrNull; 
            OGW_Weekly1_A2 = chrNull; 
            OGW_Weekly1_A3 = chrNull; 
            OGW_Weekly1_A4 = chrNull; 
            OGW_Weekly1_A5 = chrNull; 

           
        }  
    }

   
}
