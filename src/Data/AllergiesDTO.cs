/*
 * Allergy entry for a clock number, with a date range, type, free-text detail and a nullable
 * integer code, mapped to the Allergies name and to Business.Allergies. The clock-number
 * constructor chains to the empty one and sets only ALL_Clock_No.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Allergies")]
    [Entity(typeof(Business.Allergies))]
    public class AllergiesDTO : welrobex.Common.Data.BaseObject<Data.AllergiesDTO>, IAllergiesDTO
    {
        /// <summary>
        /// ALL_Id is the unique key. Every other property is nullable, so a new instance holds
        /// nothing apart from any clock number.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ALL_Id", false)]
        public int ALL_Id { get; set; }

        [DataMapping("ALL_Clock_No")]
        public int? ALL_Clock_No { get; set; }

        [DataMapping("ALL_DateFrom")]
        public System.DateTime? ALL_DateFrom { get; set; }

        [DataMapping("ALL_DateTo")]
        public System.DateTime? ALL_DateTo { get; set; }

        [DataMapping("ALL_Type")]
        public string ALL_Type { get; set; }

        [DataMapping("ALL_Detail")]
        public string ALL_Detail { get; set; }

        [DataMapping("ALL_Code")]
        public int? ALL_Code { get; set; }

        public AllergiesDTO() : base()
        { }

        public AllergiesDTO(int clockNo) : 
            this()
        {
            this.ALL_Clock_No = clockNo;
        }
    }
}
