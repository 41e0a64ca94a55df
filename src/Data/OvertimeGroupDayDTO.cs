/*
 * Holds one row of overtime group day settings as a data object, tied by its attributes to the
 * "Overtime Group Day" table and the OvertimeGroupDay entity, and keyed by the string OGD_Code.
 * Its fields come in repeated numbered slots: five Fixed slots, each with an H DateTime, a C
 * string and an A char. These are followed by five Zoned slots, each with S and F DateTimes plus C
 * and A, then separate Fixed1 and Zoned1 char columns numbered 1 to 5. The constructor gives each
 * DateTime field the same value, midnight on 1900-01-01, so a new instance never has null in those
 * sixteen fields, while its strings and chars stay null.
 */
namespace iTimeBusinessLayer.Data
{
    using System;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;
    using iTimeBusinessLayer.Helper;

    [TableMapping("Overtime Group Day")]
    [Entity(typeof(OvertimeGroupDay))]
    public class OvertimeGroupDayDTO : BaseKeyWrite<OvertimeGroupDayDTO>,IOvertimeGroupDayDTO 
    {
        /// <summary>
        /// The key here is a string, unlike the int key of the daily object, and this class derives
        /// from BaseKeyWrite rather than BaseObject.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("OGD_Code")]
        public string OGD_Code { get; set; }
       
        [DataMapping("OGD_Name")]
        public string OGD_Name { get; set; }
      
        [DataMapping("OGD_Contracted")]
        public char? OGD_Contracted { get; set; }

        /// <summary>
        /// Target hours is typed DateTime? here, while the week object stores its target as int?.
        /// </summary>
        [DataMapping("OGD_Target_Hours")]
        public DateTime? OGD_Target_Hours { get; set; }

        /// <summary>
        /// This is the first of five Fixed slots. H, C and A columns with the same digit belong to
        /// one slot, and the pattern repeats through slot 5.
        /// </summary>
        [DataMapping("OGD_Fixed_H1")]
        public DateTime? OGD_Fixed_H1 { get; set; }

        [DataMapping("OGD_Fixed_C1")]
        public string OGD_Fixed_C1 { get; set; }

        [DataMapping("OGD_Fixed_A1")]
        public char? OGD_Fixed_A1 { get; set; }

        [DataMapping("OGD_Fixed_H2")]
        public DateTime? OGD_Fixed_H2 { get; set; }

        [DataMapping("OGD_Fixed_C2")]
        public string OGD_Fixed_C2 { get; set; }

        [DataMapping("OGD_Fixed_A2")]
        public char? OGD_Fixed_A2 { get; set; }

        [DataMapping("OGD_Fixed_H3")]
        public DateTime? OGD_Fixed_H3 { get; set; }

        [DataMapping("OGD_Fixed_C3")]
        public string OGD_Fixed_C3 { get; set; }

        [DataMapping("OGD_Fixed_A3")]
        public char? OGD_Fixed_A3 { get; set; }

        [DataMapping("OGD_Fixed_H4")]
        public DateTime? OGD_Fixed_H4 { get; set; }

        [DataMapping("OGD_Fixed_C4")]
        public string OGD_Fixed_C4 { get; set; }

        [DataMapping("OGD_Fixed_A4")]
        public char? OGD_Fixed_A4 { get; set; }

        [DataMapping("OGD_Fixed_H5")]
        public DateTime? OGD_Fixed_H5 { get; set; }

        [DataMapping("OGD_Fixed_C5")]
        public string OGD_Fixed_C5 { get; set; }

        [DataMapping("OGD_Fixed_A5")]
        public char? OGD_Fixed_A5 { get; set; }

        /// <summary>
        /// Each Zoned slot has two DateTimes, S and F, ahead of its C and A columns. The
        /// constructor sets both of them to the same 1900-01-01 default.
        /// </summary>
        [DataMapping("OGD_Zoned_S1")]
        public DateTime? OGD_Zoned_S1 { get; set; }

        [DataMapping("OGD_Zoned_F1")]
        public DateTime? OGD_Zoned_F1 { get; set; }

        [DataMapping("OGD_Zoned_C1")]
        public string OGD_Zoned_C1 { get; set; }

        [DataMapping("OGD_Zoned_A1")]
        public char? OGD_Zoned_A1 { get; set; }

        [DataMapping("OGD_Zoned_S2")]
        public DateTime? OGD_Zoned_S2 { get; set; }

        [DataMapping("OGD_Zoned_F2")]
        public DateTime? OGD_Zoned_F2 { get; set; }

        [DataMapping("OGD_Zoned_C2")]
        public string OGD_Zoned_C2 { get; set; }

        [DataMapping("OGD_Zoned_A2")]
        public char? OGD_Zoned_A2 { get; set; }

        [DataMapping("OGD_Zoned_S3")]
        public DateTime? OGD_Zoned_S3 { get; set; }

        [DataMapping("OGD_Zoned_F3")]
        public DateTime? OGD_Zoned_F3 { get; set; }

        [DataMapping("OGD_Zoned_C3")]
        public string OGD_Zoned_C3 { get; set; }

        [DataMapping("OGD_Zoned_A3")]
        public char? OGD_Zoned_A3 { get; set; }

        [DataMapping("OGD_Zoned_S4")]
        public DateTime? OGD_Zoned_S4 { get; set; }
       
        [DataMapping("OGD_Zoned_F4")]
        public DateTime? OGD_Zoned_F4 { get; set; }

        [DataMapping("OGD_Zoned_C4")]
        public string OGD_Zoned_C4 { get; set; }

        [DataMapping("OGD_Zoned_A4")]
        public char? OGD_Zoned_A4 { get; set; }

        [DataMapping("OGD_Zoned_S5")]
        public DateTime? OGD_Zoned_S5 { get; set; }

        [DataMapping("OGD_Zoned_F5")]
        public DateTime? OGD_Zoned_F5 { get; set; }

        [DataMapping("OGD_Zoned_C5")]
        public string OGD_Zoned_C5 { get; set; }

        [DataMapping("OGD_Zoned_A5")]
        public char? OGD_Zoned_A5 { get; set; }

        /// <summary>
        /// The Fixed1 and Zoned1 columns reuse the A suffix of the slots above, numbered 1 to 5.
        /// They have no H, S, F or C partners and no constructor default, so they start null.
        /// </summary>
        [DataMapping("OGD_Fixed1_A1")]
        public char? OGD_Fixed1_A1 { get; set; }

        [DataMapping("OGD_Fixed1_A2")]
        public char? OGD_Fixed1_A2 { get; set; }

        [DataMapping("OGD_Fixed1_A3")]
        public char? OGD_Fixed1_A3 { get; set; }

        [DataMapping("OGD_Fixed1_A4")]
        public char? OGD_Fixed1_A4 { get; set; }

        [DataMapping("OGD_Fixed1_A5")]
        public char? OGD_Fixed1_A5 { get; set; }

        [DataMapping("OGD_Zoned1_A1")]
        public char? OGD_Zoned1_A1 { get; set; }

        [DataMapping("OGD_Zoned1_A2")]
        public char? OGD_Zoned1_A2 { get; set; }

        [DataMapping("OGD_Zoned1_A3")]
        public char? OGD_Zoned1_A3 { get; set; }

        [DataMapping("OGD_Zoned1_A4")]
        public char? OGD_Zoned1_A4 { get; set; }

        [DataMapping("OGD_Zoned1_A5")]
        public char? OGD_Zoned1_A5 { get; set; }

        /// <summary>
        /// OGD_OTTimedTarget is a nullable char with no default, so a new instance holds null here.
        /// </summary>
        [DataMapping("OGD_OTTimedTarget")]
        public char? OGD_OTTimedTarget { get; set; }

        /// <summary>
        /// Each of the sixteen DateTime? fields gets new DateTime(1900, 1, 1), whose time part is
        /// 00:00:00. A fresh instance therefore reports HasValue as true for every Target, Fixed H
        /// and Zoned S/F field, so HasValue alone cannot tell a slot that was never set from one
        /// that was.
        /// </summary>
        public OvertimeGroupDayDTO()
        {
            OGD_Target_Hours = new DateTime(1900, 1, 1);
            OGD_Fixed_H1 = new DateTime(1900, 1, 1);
            OGD_Fixed_H2 = new DateTime(1900, 1, 1);
            OGD_Fixed_H3 = new DateTime(1900, 1, 1);
            OGD_Fixed_H4 = new DateTime(1900, 1, 1);
            OGD_Fixed_H5 = new DateTime(1900, 1, 1);
            OGD_Zoned_S1 = new DateTime(1900, 1, 1);
            OGD_Zoned_F1 = new DateTime(1900, 1, 1);
            OGD_Zoned_S2 = new DateTime(1900, 1, 1);
            OGD_Zoned_F2 = new DateTime(1900, 1, 1);
            OGD_Zoned_S3 = new DateTime(1900, 1, 1);
            OGD_Zoned_F3 = new DateTime(1900, 1, 1);
            OGD_Zoned_S4 = new DateTime(1900, 1, 1);
            OGD_Zoned_F4 = new DateTime(1900, 1, 1);
            OGD_Zoned_S5 = new DateTime(1900, 1, 1);
            OGD_Zoned_F5 = new DateTime(1900, 1, 1);
}
    }
}
