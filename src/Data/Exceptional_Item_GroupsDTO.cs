/*
 * Maps the Exceptional_Item_Groups table, a named group with five custom text fields keyed by
 * EIG_ID, and links it to the Exceptional_Item_Groups entity type. The constructor sets every
 * custom field to an empty string.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;

    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("Exceptional_Item_Groups")]
    [Entity(typeof(Exceptional_Item_Groups))]
    public class Exceptional_Item_GroupsDTO : BaseObject<Exceptional_Item_GroupsDTO>, IExceptional_Item_GroupsDTO
    {
        [TableUniqueKey]
        [DataMapping("EIG_ID")]
        public int EIG_ID { get; set; }

        [DataMapping("EIG_Name", true)]
        public string EIG_Name { get; set; }

        [DataMapping("EIG_Custom1", true)]
        public string EIG_Custom1 { get; set; }

        [DataMapping("EIG_Custom2", true)]
        public string EIG_Custom2 { get; set; }

        [DataMapping("EIG_Custom3", true)]
        public string EIG_Custom3 { get; set; }

        [DataMapping("EIG_Custom4", true)]
        public string EIG_Custom4 { get; set; }

        [DataMapping("EIG_Custom5", true)]
        public string EIG_Custom5 { get; set; }

        /// <summary>
        /// All five custom fields start as "" rather than null, in the same way as the custom
        /// fields of EXCEPTIONALITEMSTYPESDTO. Code that reads them from a new object therefore
        /// gets an empty string.
        /// </summary>
        public Exceptional_Item_GroupsDTO()
        {
            this.EIG_Custom1 = "";
            this.EIG_Custom2 = "";
            this.EIG_Custom3 = "";
            this.EIG_Custom4 = "";
            this.EIG_Custom5 = "";
        }
    }
}
