/*
 * Maps the Ethnic lookup table, with an id, a description and a code, and links it to the Ethnic
 * entity type.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;

    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("Ethnic")]
    [Entity(typeof(Ethnic))]
    public class EthnicDTO : BaseObject<EthnicDTO>, IEthnicDTO
    {
        /// <summary>
        /// The id passes false as the second DataMapping argument, while the description and code
        /// pass true.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ETH_Id", false)]
        public int ETH_Id { get; set; }

        [DataMapping("ETH_Description", true)]
        public string ETH_Description { get; set; }

        [DataMapping("ETH_Code", true)]
        public string ETH_Code  { get; set; }
    }
}
