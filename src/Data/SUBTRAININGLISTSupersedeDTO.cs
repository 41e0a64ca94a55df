/*
 * Adds one string column, Supersede, to the inherited SUB TRAINING LIST row type and links the
 * result to the SUBTRAININGLISTSupersede business type.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.SUBTRAININGLISTSupersede))]
    [TableMappingAttribute("SUB TRAINING LIST")]
    public class SUBTRAININGLISTSupersedeDTO : SUBTRAININGLISTDTO, ISUBTRAININGLISTSupersedeDTO
    {
        public SUBTRAININGLISTSupersedeDTO()
        {
        }


        [DataMapping("Supersede", true, false)]
        public string Supersede { get; set; }

    }
}
