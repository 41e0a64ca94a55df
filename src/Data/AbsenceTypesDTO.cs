/*
 * Maps the Absence Types table onto a plain property class in the same way as AbsencePaidDTO.
 * DataMapping attributes name the columns, TableUniqueKey marks ABT_Code, and the Entity attribute
 * points at AbsenceTypes. It has the same columns under the ABT_ prefix, minus the two minutes
 * columns and the entitlement column, and its constructor seeds the matching defaults.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Absence Types")]
    [Entity(typeof(AbsenceTypes))]
    public class AbsenceTypesDTO : BaseObject<AbsenceTypesDTO>, IAbsenceTypesDTO
    {
        [TableUniqueKey]
        [DataMapping("ABT_Code")]
        public int ABT_Code { get; set; }
        
        [DataMapping("ABT_Name", true)]
        public string ABT_Name { get; set; }
        
        [DataMapping("ABT_Colour", true)]
        public string ABT_Colour { get; set; }
        
        /// <summary>
        /// The attribute spells the column ABT_Include_In_Bradford with a capital I, while the
        /// property uses a lower-case i, so the property name and the column name do not match
        /// exactly.
        /// </summary>
        [DataMapping("ABT_Include_In_Bradford", true)]
        public Nullable<char> ABT_include_In_Bradford { get; set; }
        
        [DataMapping("ABT_Grid_Id", true)]
        public Nullable<int> ABT_Grid_Id { get; set; }
        
        [DataMapping("ABT_AllowNegative", true)]
        public char ABT_AllowNegative { get; set; }
        
        [DataMapping("ABT_POAFWTR", true)]
        public char ABT_POAFWTR { get; set; }
        
        [DataMapping("ABT_AnnualizedHoursReduce", true)]
        public char ABT_AnnualizedHoursReduce { get; set; }
        
        [DataMapping("ABT_Custom1", true)]
        public string ABT_Custom1 { get; set; }
        
        [DataMapping("ABT_Custom2", true)]
        public string ABT_Custom2 { get; set; }
        
        [DataMapping("ABT_Custom3", true)]
        public string ABT_Custom3 { get; set; }
        
        [DataMapping("ABT_Custom4", true)]
        public string ABT_Custom4 { get; set; }
        
        [DataMapping("ABT_Custom5", true)]
        public string ABT_Custom5 { get; set; }
        
        [DataMapping("ABT_NoRSACoverRequired", true)]
        public int ABT_NoRSACoverRequired { get; set; }
        
        [DataMapping("ABT_Apportion", true)]
        public int ABT_Apportion { get; set; }
        
        [DataMapping("ABT_TOIL", true)]
        public int ABT_TOIL { get; set; }
        
        [DataMapping("ABT_SelfService", true)]
        public int ABT_SelfService { get; set; }
        
        public AbsenceTypesDTO()
        {
            // These are the same starting values as in AbsencePaidDTO: the colour as a decimal
            // string, 'N' for the four character flags, and 0 for the int settings. ABT_Grid_Id
            // and the custom strings stay null.
            ABT_Colour = "16777215";
            ABT_include_In_Bradford = 'N';
            ABT_AllowNegative = 'N';
            ABT_POAFWTR = 'N';
            ABT_AnnualizedHoursReduce = 'N';
            ABT_Apportion = 0;
            ABT_NoRSACoverRequired = 0;
            ABT_SelfService = 0;
            ABT_TOIL = 0;
        }
    }
}
