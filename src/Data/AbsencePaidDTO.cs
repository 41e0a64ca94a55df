/*
 * Describes one row of the Absence Paid table as a plain property class. Each DataMapping
 * attribute ties a property to a column of the same name, TableUniqueKey marks ABP_Code, and the
 * Entity attribute links the type to AbsencePaid. The only logic is the constructor, which gives a
 * newly built instance its starting values.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Absence Paid")]
    [Entity(typeof(AbsencePaid))]
    public class AbsencePaidDTO : BaseObject<AbsencePaidDTO>, IAbsencePaidDTO
    {
        [TableUniqueKey]
        [DataMapping("ABP_Code")]
        public int ABP_Code { get; set; }
        
        [DataMapping("ABP_Name", true)]
        public string ABP_Name { get; set; }
        
        [DataMapping("ABP_Colour", true)]
        public string ABP_Colour { get; set; }
        
        [DataMapping("ABP_Mins", true)]
        public Nullable<int> ABP_Mins { get; set; }
        
        /// <summary>
        /// Unlike the other character flags, this one is nullable, and the constructor does not set
        /// it, so a new instance starts with it null.
        /// </summary>
        [DataMapping("ABP_Shift_Mins", true)]
        public Nullable<char> ABP_Shift_Mins { get; set; }
        
        [DataMapping("ABP_include_In_Bradford", true)]
        public Nullable<char> ABP_include_In_Bradford { get; set; }
        
        [DataMapping("ABP_Grid_Id", true)]
        public Nullable<int> ABP_Grid_Id { get; set; }
        
        [DataMapping("ABP_AllowNegative", true)]
        public char ABP_AllowNegative { get; set; }
        
        [DataMapping("ABP_POAFWTR", true)]
        public char ABP_POAFWTR { get; set; }
        
        [DataMapping("ABP_Entitled", true)]
        public float ABP_Entitled { get; set; }
        
        [DataMapping("ABP_AnnualizedHoursReduce", true)]
        public char ABP_AnnualizedHoursReduce { get; set; }
        
        [DataMapping("ABP_Custom1", true)]
        public string ABP_Custom1 { get; set; }
        
        [DataMapping("ABP_Custom2", true)]
        public string ABP_Custom2 { get; set; }
        
        [DataMapping("ABP_Custom3", true)]
        public string ABP_Custom3 { get; set; }
        
        [DataMapping("ABP_Custom4", true)]
        public string ABP_Custom4 { get; set; }
        
        [DataMapping("ABP_Custom5", true)]
        public string ABP_Custom5 { get; set; }
        
        [DataMapping("ABP_NoRSACoverRequired", true)]
        public int ABP_NoRSACoverRequired { get; set; }
        
        [DataMapping("ABP_Apportion", true)]
        public int ABP_Apportion { get; set; }
        
        [DataMapping("ABP_TOIL", true)]
        public int ABP_TOIL { get; set; }
        
        [DataMapping("ABP_SelfService", true)]
        public int ABP_SelfService { get; set; }
        
        public AbsencePaidDTO()
        {
            // The colour is held as a decimal number inside a string, not as a numeric or colour
            // type, so reading it as a number needs a parse.
            ABP_Colour = "16777215";
            // The character flags start at 'N'. ABP_include_In_Bradford is nullable but is given
            // 'N' here, so a new instance starts with it non-null.
            ABP_include_In_Bradford = 'N';
            ABP_AllowNegative = 'N';
            ABP_POAFWTR = 'N';
            ABP_AnnualizedHoursReduce = 'N';
            // These explicit zeros equal the C# defaults for int and float, so they only make the
            // starting state visible. ABP_Mins, ABP_Grid_Id, ABP_Shift_Mins and the five custom
            // strings are left null.
            ABP_Apportion = 0;
            ABP_Entitled = 0;
            ABP_NoRSACoverRequired = 0;
            ABP_SelfService = 0;
            ABP_TOIL = 0;
        }
    }
}
