/*
 * Maps rows of the Sub Working Plan Day table, keyed by the integer SWD_Code, and links them to
 * the SubWorkingPlanDay business type. The parameterless constructor assigns nothing itself. The
 * parentKey constructor chains to it and then fills the parent code, a type of 'W' and equal start
 * and finish values. SubWorkingPlanDayGridDTO derives from this class and reuses the same table
 * name.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [welrobex.Common.Data.DataAttributes.TableMappingAttribute("Sub Working Plan Day", (string)null, (object)null)]
    [Entity(typeof(iTimeBusinessLayer.Business.SubWorkingPlanDay))]
    public class SubWorkingPlanDayDTO :
welrobex.Common.Data.BaseObject<iTimeBusinessLayer.Data.SubWorkingPlanDayDTO>,
iTimeBusinessLayer.IData.ISubWorkingPlanDayDTO
    {
        #region attributes
        /// <summary>
        /// This is the only key column and the only mapping here that passes false as its second
        /// argument. As a non-nullable int it is 0 on a new instance, and neither constructor sets
        /// it.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.TableUniqueKeyAttribute]
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_Code", false, false, (string)null, (string)null)]
        public int SWD_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_WPD_Code", true, false, (string)null, (string)null)]
        public string SWD_WPD_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_ACT_Code", true, false, (string)null, (string)null)]
        public string SWD_ACT_Code
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_CC_Code", true, false, (string)null, (string)null)]
        public string SWD_CC_Code
        {
            get;
            set;
        }
        /// <summary>
        /// Start and Finish are nullable, so a parameterless instance holds null in both, while the
        /// parentKey constructor gives both the same fixed midnight value.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_Start", true, false, (string)null, (string)null)]
        public DateTime? SWD_Start
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_Finish", true, false, (string)null, (string)null)]
        public DateTime? SWD_Finish
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("SWD_Type", true, false, (string)null, (string)null)]
        public char? SWD_Type
        {
            get;
            set;
        }
        #endregion

        public SubWorkingPlanDayDTO()
            : base()
        {
        }

        /// <summary>
        /// Chains to this() so the BaseObject constructor runs first, then overwrites four columns;
        /// SWD_Code, SWD_ACT_Code and SWD_CC_Code are not touched. For example, new
        /// SubWorkingPlanDayDTO(k) gives SWD_WPD_Code == k, SWD_Type == 'W' and SWD_Finish -
        /// SWD_Start == TimeSpan.Zero.
        /// </summary>
        public SubWorkingPlanDayDTO(string parentKey)
            : this()
        {
            this.SWD_WPD_Code = parentKey;
            this.SWD_Type = 'W';
            this.SWD_Start = new DateTime(1900, 1, 1);
            this.SWD_Finish = new DateTime(1900,1,1);
        }
    }
}
