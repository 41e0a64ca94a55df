/*
 * Maps the Working Plan Day table, keyed by the string WPD_Code, and links it to the
 * WorkingPlanDay business type. It derives from iTimeBusinessLayer.Helper.BaseKeyWrite rather than
 * the welrobex BaseObject used by the other DTOs.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [welrobex.Common.Data.DataAttributes.TableMappingAttribute("Working Plan Day", (string)null, (object)null)]
    [Entity(typeof(iTimeBusinessLayer.Business.WorkingPlanDay))]
    public class WorkingPlanDayDTO :
iTimeBusinessLayer.Helper.BaseKeyWrite<iTimeBusinessLayer.Data.WorkingPlanDayDTO>,
iTimeBusinessLayer.IData.IWorkingPlanDayDTO
    {
        #region attributes
        /// <summary>
        /// The key here is a string, and its mapping passes true as the second argument, whereas
        /// the integer keys SWD_Code and TER_Key pass false.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.TableUniqueKeyAttribute]
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("WPD_Code", true, false, (string)null, (string)null)]
        public string WPD_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("WPD_Description", true, false, (string)null, (string)null)]
        public string WPD_Description
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Runs only the BaseKeyWrite constructor and assigns neither column itself.
        /// </summary>
        public WorkingPlanDayDTO()
            : base()
        {
        }
    }

}
