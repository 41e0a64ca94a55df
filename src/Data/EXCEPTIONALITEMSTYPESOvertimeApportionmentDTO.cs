/*
 * Extends EXCEPTIONALITEMSTYPESDTO with one int property, OTA_Time. Its attributes place it under
 * the "EXCEPTIONAL ITEMS TYPES" table mapping and tie it to the
 * EXCEPTIONALITEMSTYPESOvertimeApportionment entity.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("EXCEPTIONAL ITEMS TYPES", null)]
    [Entity(typeof(EXCEPTIONALITEMSTYPESOvertimeApportionment))]
    public class EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO : EXCEPTIONALITEMSTYPESDTO, IEXCEPTIONALITEMSTYPESOvertimeApportionmentDTO
    {

        #region Methods and Properties
        #region OTA_Time
        /// <summary>
        /// The setter stores the value with no checks, and an unset value reads as 0. The mapping's
        /// fourth argument is "Overtime Apportionment" rather than the class's table name.
        /// </summary>
        private int _OTA_Time;
        [DataMapping("OTA_Time", true, false, "Overtime Apportionment")]
        public int OTA_Time
        {
            get
            {
                return this._OTA_Time;
            }
            set
            {
                           
                this._OTA_Time = value;
            }
        }
        #endregion
        #endregion


    }
}
