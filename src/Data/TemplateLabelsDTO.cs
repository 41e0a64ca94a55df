/*
 * Holds one row of the Template Labels table and derives from BaseObject rather than the
 * BaseKeyWrite base that RotasDTO uses.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.TemplateLabels))]
    [TableMappingAttribute("Template Labels")]
    public class TemplateLabelsDTO : welrobex.Common.Data.BaseObject<TemplateLabelsDTO>, ITemplateLabelsDTO
    {
        public TemplateLabelsDTO()
        {
        }


        /// <summary>
        /// TEF_Id is an int key and is the only mapping here whose second argument is false. The
        /// other columns are nullable or strings, so they can hold null.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("TEF_Id", false, false)]
        public int TEF_Id { get; set; }


        [DataMapping("TEF_TEM_Id", true, false)]
        public int? TEF_TEM_Id { get; set; }


        [DataMapping("TEF_Fieldname", true, false)]
        public string TEF_Fieldname { get; set; }


        [DataMapping("TEF_Label", true, false)]
        public string TEF_Label { get; set; }


        [DataMapping("TEF_NewLabel", true, false)]
        public string TEF_NewLabel { get; set; }


        /// <summary>
        /// This is a nullable bool, so a missing value stays distinct from false.
        /// </summary>
        [DataMapping("TEF_Mandatory", true, false)]
        public bool? TEF_Mandatory { get; set; }

    }
}
