/*
 * Extends the working plan day row, keyed by WOD_WOP_Code and WOD_No, with a day description whose
 * mapping names the "Working Plan Day" table. The grid row therefore carries that text beside its
 * inherited columns.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Working Plan Days")]
    [Entity(typeof(iTimeBusinessLayer.Business.WorkingPlanDaysGrid))]
    public class WorkingPlanDaysGridDTO : WorkingPlanDaysDTO, IWorkingPlanDaysGridDTO
    {
        #region Constructors
        public WorkingPlanDaysGridDTO()
        {

        }
        #endregion

        #region Public properties

        [DataMapping("WPD_Description","Working Plan Day", true)]
        public string WPD_Description{get;set;}

        #endregion
    }
}
