/*
 * Holds one row of the Holiday Types table as a writable object whose properties are each bound by
 * a DataMapping attribute to the column of the same name. The TableMapping and Entity attributes
 * tie the class to that table and to the HolidayTypes business type. Unlike several sibling DTOs
 * it derives from BaseKeyWrite rather than BaseObject. The constructor fills in defaults so a new
 * instance has no null text and no empty flag characters before any value is assigned.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Holiday Types", null, null)]
    [Entity(typeof(HolidayTypes))]
    public class HolidayTypesDTO : BaseKeyWrite<HolidayTypesDTO>, IHolidayTypesDTO
    {
        /// <summary>
        /// HLT_Code is the only property marked TableUniqueKey, so it alone identifies a row; being
        /// an int it holds 0 until assigned.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("HLT_Code", true, false, null, null)]
        public int HLT_Code { get; set; }

        [DataMapping("HLT_Name", true, false, null, null)]
        public string HLT_Name { get; set; }

        [DataMapping("HLT_Colour", true, false, null, null)]
        public string HLT_Colour { get; set; }

        [DataMapping("HLT_Paid", true, false, null, null)]
        public char? HLT_Paid { get; set; }

        [DataMapping("HLT_Negative", true, false, null, null)]
        public char? HLT_Negative { get; set; }

        [DataMapping("HLT_Entitled", true, false, null, null)]
        public float? HLT_Entitled { get; set; }

        [DataMapping("HLT_Mins", true, false, null, null)]
        public int? HLT_Mins { get; set; }

        [DataMapping("HLT_Shift_Mins", true, false, null, null)]
        public char? HLT_Shift_Mins { get; set; }

        /// <summary>
        /// HLT_POAFWTR and HLT_BradfordFactor are non-nullable chars, unlike HLT_Paid and
        /// HLT_Negative, so they cannot be missing; without the constructor they would hold '\0'.
        /// </summary>
        [DataMapping("HLT_POAFWTR", true, false, null, null)]
        public char HLT_POAFWTR { get; set; }

        [DataMapping("HLT_Custom1", true, false, null, null)]
        public string HLT_Custom1 { get; set; }

        [DataMapping("HLT_Custom2", true, false, null, null)]
        public string HLT_Custom2 { get; set; }

        [DataMapping("HLT_Custom3", true, false, null, null)]
        public string HLT_Custom3 { get; set; }

        [DataMapping("HLT_Custom4", true, false, null, null)]
        public string HLT_Custom4 { get; set; }

        [DataMapping("HLT_Custom5", true, false, null, null)]
        public string HLT_Custom5 { get; set; }

        [DataMapping("HLT_BradfordFactor", true, false, null, null)]
        public char HLT_BradfordFactor { get; set; }

        [DataMapping("HLT_NoRSACoverRequired", true, false, null, null)]
        public int HLT_NoRSACoverRequired { get; set; }

        [DataMapping("HLT_ICR", true, false, null, null)]
        public int HLT_ICR { get; set; }

        [DataMapping("HLT_Apportion", true, false, null, null)]
        public int HLT_Apportion { get; set; }

        [DataMapping("HLT_TOIL", true, false, null, null)]
        public int HLT_TOIL { get; set; }

        [DataMapping("HLT_SelfService", true, false, null, null)]
        public int HLT_SelfService { get; set; }

        public HolidayTypesDTO()
        {
            // The default colour is kept as a numeric string, matching the string type of the
            // property.
            HLT_Colour = "65280";
            HLT_Paid = 'N';
            HLT_Negative = 'N';
            HLT_POAFWTR = 'N';
            HLT_BradfordFactor = 'N';
            // Custom fields start as empty strings instead of null, so code reading a new instance
            // needs no null check on them.
            HLT_Custom1 = "";
            HLT_Custom2 = "";
            HLT_Custom3 = "";
            HLT_Custom4 = "";
            HLT_Custom5 = "";

            // These assignments repeat the C# default of zero for int; they make the starting
            // values explicit and change nothing at run time.
            HLT_Apportion = 0;
            HLT_ICR = 0;
            HLT_NoRSACoverRequired = 0;
            HLT_SelfService = 0;
            HLT_TOIL = 0;
        }
    }
}
