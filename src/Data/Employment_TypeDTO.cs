/*
 * Maps the Employment_Type lookup table, an id and its description, and links it to the
 * Employment_Type entity type.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;


    [TableMapping("Employment_Type")]
    [Entity(typeof(Employment_Type))]
    public class Employment_TypeDTO : BaseObject<Employment_TypeDTO>, IEmployment_TypeDTO
    {
        [TableUniqueKey]
        [DataMapping("EMT_Id")]
        public int EMT_Id { get; set; }

        [DataMapping("EMT_Description", true)]
        public string EMT_Description { get; set; }
    }
}
