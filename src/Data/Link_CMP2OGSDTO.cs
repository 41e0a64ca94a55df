/*
 * Maps one row of the Link_CMP2OGS table to two string code properties and ties it to the
 * Link_CMP2OGS business type through the Entity attribute; both properties carry the unique-key
 * attribute.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [welrobex.Common.Data.DataAttributes.TableMappingAttribute("Link_CMP2OGS", (string)null, (object)null)]
    [Entity(typeof(iTimeBusinessLayer.Business.Link_CMP2OGS))]
    public class Link_CMP2OGSDTO :
welrobex.Common.Data.BaseObject<iTimeBusinessLayer.Data.Link_CMP2OGSDTO>,
iTimeBusinessLayer.IData.ILink_CMP2OGSDTO
    {
        #region attributes
        /// <summary>
        /// This is marked as a unique key together with LC2O_OGS_Code, the only other property in
        /// the class, and both map with true as the second argument.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.TableUniqueKeyAttribute]
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("LC2O_CMP_Code", true, false, (string)null, (string)null)]
        public string LC2O_CMP_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.TableUniqueKeyAttribute]
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("LC2O_OGS_Code", true, false, (string)null, (string)null)]
        public string LC2O_OGS_Code
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Runs only the BaseObject constructor and assigns no property itself, so both codes start
        /// null.
        /// </summary>
        public Link_CMP2OGSDTO()
            : base()
        {

        }
    }

}
