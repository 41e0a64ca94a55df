/*
 * Maps each row of the EXCEPTIONAL ITEMS TYPES table to an object, with one column per property,
 * and links it to the EXCEPTIONALITEMSTYPES entity type. EXI_Code is marked as the table's unique
 * key. The constructor gives a new object its starting values: a colour string, a locked flag of
 * 'Y', empty custom fields, an apportion of 0, a money default of 0, and inclusion in totals.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("EXCEPTIONAL ITEMS TYPES")]
    [Entity(typeof(EXCEPTIONALITEMSTYPES))]
    public class EXCEPTIONALITEMSTYPESDTO : BaseObject<EXCEPTIONALITEMSTYPESDTO>,IEXCEPTIONALITEMSTYPESDTO
    {
        [TableUniqueKey]
        [DataMapping("EXI_Code")]
        public int EXI_Code { get; set; }

        [DataMapping("EXI_Name", true)]
        public string EXI_Name { get; set; }

        [DataMapping("EXI_MoneyDefault", true)]
        public decimal EXI_MoneyDefault { get; set; }

        [DataMapping("EXI_Custom1", true)]
        public string EXI_Custom1 { get; set; }

        [DataMapping("EXI_Custom2", true)]
        public string EXI_Custom2 { get; set; }

        [DataMapping("EXI_Custom3", true)]
        public string EXI_Custom3 { get; set; }

        [DataMapping("EXI_Custom4", true)]
        public string EXI_Custom4 { get; set; }

        [DataMapping("EXI_Custom5", true)]
        public string EXI_Custom5 { get; set; }

        [DataMapping("EXI_Colour", true)]
        public string EXI_Colour { get; set; }

        [DataMapping("EXI_Locked", true)]
        public char EXI_Locked { get; set; }

        [DataMapping("EXI_Apportion", true)]
        public int EXI_Apportion { get; set; }

        [DataMapping("EXI_Include_In_Total", true)]
        public bool EXI_Include_In_Total { get; set; }
        public EXCEPTIONALITEMSTYPESDTO()
        {
            // The colour is stored as a numeric string rather than as a number, so it keeps the
            // string type of the mapped column.
            this.EXI_Colour = "16777215";
            this.EXI_Locked = 'Y';

            // The custom fields start as empty strings rather than null, so a new item type can be
            // read or written without null checks on them.
            this.EXI_Custom1 = "";
            this.EXI_Custom2 = "";
            this.EXI_Custom3 = "";
            this.EXI_Custom4 = "";
            this.EXI_Custom5 = "";

            this.EXI_Apportion = 0;
            // New item types count towards totals unless this is set to false.
            this.EXI_Include_In_Total = true;

            this.EXI_MoneyDefault = 0;
        }
    }
}
