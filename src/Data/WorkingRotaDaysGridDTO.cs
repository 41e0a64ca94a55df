/*
 * Extends WorkingRotaDaysDTO with columns whose mappings name other tables: the working day's name
 * and contracted hours from "Working Days", and a shift count from "Working_Day_Shifts".
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Working Rota Days")]
    [Entity(typeof(iTimeBusinessLayer.Business.WorkingRotaDaysGrid))]
    public class WorkingRotaDaysGridDTO : WorkingRotaDaysDTO, IWorkingRotaDaysGridDTO
    {
        #region Constructors
        public WorkingRotaDaysGridDTO()
        {

        }
        #endregion

        #region Public properties

        [DataMapping("WKD_Name","Working Days", true)]
        public string WKD_Name{get;set;}

        [DataMapping("WKD_Contracted_Hours","Working Days", true)]
        public DateTime? WKD_Contracted_Hours{get;set;}

        /// <summary>
        /// A plain int, so it reads 0 rather than null when no value has been assigned.
        /// </summary>
        [DataMapping("WDS_SHIFT_COUNT","Working_Day_Shifts", true)]
        public int WDS_SHIFT_COUNT{get;set;}

        #endregion
    }
}
