/*
 * Flat address record with an integer key ADD_Id, five lines and a postcode. Unlike AddressDTO it
 * has no clock number or date range. It maps to the Addresses name and to Business.Addresses.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Addresses")]
    [Entity(typeof(Business.Addresses))]
    public class AddressesDTO : welrobex.Common.Data.BaseObject<Data.AddressesDTO>, IAddressesDTO
    {
        [TableUniqueKey]
        [DataMapping("ADD_Id", false)]
        public int ADD_Id { get; set; }

        [DataMapping("ADD_Line1")]
        public string ADD_Line1 { get; set; }

        [DataMapping("ADD_Line2")]
        public string ADD_Line2 { get; set; }

        [DataMapping("ADD_Line3")]
        public string ADD_Line3 { get; set; }

        [DataMapping("ADD_Line4")]
        public string ADD_Line4 { get; set; }

        [DataMapping("ADD_Line5")]
        public string ADD_Line5 { get; set; }

        [DataMapping("ADD_PostCode")]
        public string ADD_PostCode { get; set; }

        /// <summary>
        /// Adds nothing to base(), so every string starts null and ADD_Id starts at 0.
        /// </summary>
        public AddressesDTO() : base()
        {}
    }
}
