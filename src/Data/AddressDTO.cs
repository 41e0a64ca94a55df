/*
 * Holds one address for a clock number with a validity span from ADR_DateFrom to ADR_DateTo, four
 * address lines, a postcode and six custom strings, tied through Entity to Business.Address. The
 * parameterless constructor only calls base(). The clock-number overload chains to it, so any
 * setup added there also runs for addresses built with a clock number.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Address")]
    [Entity(typeof(Business.Address))]
    public class AddressDTO : welrobex.Common.Data.BaseObject<Data.AddressDTO>, IAddressDTO
    {
        /// <summary>
        /// ADR_Id is the unique key, with false as its second DataMapping argument. ADR_Clock_No is
        /// nullable, so an address built with the parameterless constructor has no clock number.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ADR_Id", false)]
        public int ADR_Id { get; set; }

        [DataMapping("ADR_Clock_No")]
        public int? ADR_Clock_No { get; set; }

        [DataMapping("ADR_DateFrom")]
        public System.DateTime? ADR_DateFrom { get; set; }

        [DataMapping("ADR_DateTo")]
        public System.DateTime? ADR_DateTo { get; set; }

        [DataMapping("ADR_Address1")]
        public string ADR_Address1 { get; set; }

        [DataMapping("ADR_Address2")]
        public string ADR_Address2 { get; set; }

        [DataMapping("ADR_Address3")]
        public string ADR_Address3 { get; set; }

        [DataMapping("ADR_Address4")]
        public string ADR_Address4 { get; set; }

        [DataMapping("ADR_Postcode")]
        public string ADR_Postcode { get; set; }

        [DataMapping("ADR_Custom1")]
        public string ADR_Custom1 { get; set; }

        [DataMapping("ADR_Custom2")]
        public string ADR_Custom2 { get; set; }

        [DataMapping("ADR_Custom3")]
        public string ADR_Custom3 { get; set; }

        [DataMapping("ADR_Custom4")]
        public string ADR_Custom4 { get; set; }

        [DataMapping("ADR_Custom5")]
        public string ADR_Custom5 { get; set; }

        [DataMapping("ADR_Custom6")]
        public string ADR_Custom6 { get; set; }

        public AddressDTO() : base()
        {
 
        }

        /// <summary>
        /// Sets only ADR_Clock_No; the dates, lines, postcode and custom fields stay null.
        /// </summary>
        public AddressDTO(int clockNo)
            : this()
        {
            this.ADR_Clock_No = clockNo;
        }
    }
}
