/*
 * Maps the WorkingDayShiftRotaContracted table to three properties and links it to the
 * WorkingDayShiftRotaContracted business type. Unlike the other DTOs here, it derives from no base
 * class and only implements its interface.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [welrobex.Common.Data.DataAttributes.TableMappingAttribute("WorkingDayShiftRotaContracted", (string)null, (object)null)]
    [Entity(typeof(iTimeBusinessLayer.Business.WorkingDayShiftRotaContracted))]
    public class WorkingDayShiftRotaContractedDTO :
iTimeBusinessLayer.IData.IWorkingDayShiftRotaContractedDTO
    {
        #region attributes
        /// <summary>
        /// No property in this class carries TableUniqueKeyAttribute, so no key column is marked.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("WDS_WKD_Code", true, false, (string)null, (string)null)]
        public string WDS_WKD_Code
        {
            get;
            set;
        }
        /// <summary>
        /// WDS_WRD_No is a non-nullable int and is 0 on a fresh instance, while
        /// WKD_Contracted_Hours is a nullable DateTime and starts null.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("WDS_WRD_No", true, false, (string)null, (string)null)]
        public int WDS_WRD_No
        {
            get;
            set;
        }
        [welrobex.Common.Data.DataAttributes.DataMappingAttribute("WKD_Contracted_Hours", true, false, (string)null, (string)null)]
        public DateTime? WKD_Contracted_Hours
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// The body is empty, and with no base class only object's constructor runs.
        /// </summary>
        public WorkingDayShiftRotaContractedDTO()
        {
        }

    }

}
