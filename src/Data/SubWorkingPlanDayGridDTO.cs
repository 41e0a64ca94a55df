/*
 * Adds activity and cost centre name columns to the Sub Working Plan Day mapping, under the same
 * table name as its base, and links the result to the SubWorkingPlanDayGrid business type.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [welrobex.Common.Data.DataAttributes.TableMappingAttribute("Sub Working Plan Day", (string)null, (object)null)]
    [Entity(typeof(iTimeBusinessLayer.Business.SubWorkingPlanDayGrid))]
    public class SubWorkingPlanDayGridDTO : SubWorkingPlanDayDTO, iTimeBusinessLayer.IData.ISubWorkingPlanDayGridDTO
    {
        #region attributes
        /// <summary>
        /// The fourth mapping argument is "Activities" here and "Cost Centres" on CC_Name, whereas
        /// every base-class column passes null there.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("ACT_Name", true, false, "Activities", (string)null)]
        public string ACT_Name
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("CC_Name", true, false, "Cost Centres", (string)null)]
        public string CC_Name
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Chains to the base parameterless constructor, not the parentKey one, so SWD_Type,
        /// SWD_Start and SWD_Finish are not given the 'W' and midnight defaults.
        /// </summary>
        public SubWorkingPlanDayGridDTO()
            : base()
        {
        }
    }

}
