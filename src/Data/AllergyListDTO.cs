/*
 * Lookup row pairing an integer AGL_Code, marked as the unique key, with a name string. It maps to
 * the Allergy List name and Business.AllergyList and does no setup beyond base().
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Allergy List")]
    [Entity(typeof(Business.AllergyList))]
    public class AllergyListDTO : welrobex.Common.Data.BaseObject<Data.AllergyListDTO>, IAllergyListDTO
    {
        [TableUniqueKey]
        [DataMapping("AGL_Code", false)]
        public int AGL_Code { get; set; }

        [DataMapping("AGL_Name")]
        public string AGL_Name { get; set; }

        public AllergyListDTO() : base()
        { }
    }
}
