/*
 * Maps the "irmConfig" table, whose rows are identified by three properties together:
 * IRM_ItimeCompanyCode, IRM_ReslinkCompanyID and IRM_Key. IRM_Value holds the remaining value as a
 * string. The class derives from BaseKeyWrite and stores each value as set.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("irmConfig", null)]
    [Entity(typeof(irmConfig))]
    public class irmConfigDTO : Helper.BaseKeyWrite<irmConfigDTO>, IirmConfigDTO
    {
        #region Methods and Properties
        #region IRM_ItimeCompanyCode
        /// <summary>
        /// A string key part, null until assigned.
        /// </summary>
        private string _IRM_ItimeCompanyCode;
        [TableUniqueKey]
        [DataMapping("IRM_ItimeCompanyCode", true, false)]
        public string IRM_ItimeCompanyCode
        {
            get
            {
                return this._IRM_ItimeCompanyCode;
            }
            set
            {
                
                this._IRM_ItimeCompanyCode = value;
            }
        }
        #endregion

        #region IRM_ReslinkCompanyID
        /// <summary>
        /// An int key part, so an unset value reads as 0 rather than null.
        /// </summary>
        private int _IRM_ReslinkCompanyID;
        [TableUniqueKey]
        [DataMapping("IRM_ReslinkCompanyID", true, false)]
        public int IRM_ReslinkCompanyID
        {
            get
            {
                return this._IRM_ReslinkCompanyID;
            }
            set
            {
                
                this._IRM_ReslinkCompanyID = value;
            }
        }
        #endregion

        #region IRM_Key
        /// <summary>
        /// The third key part, a string like IRM_ItimeCompanyCode, and null until assigned.
        /// </summary>
        private string _IRM_Key;
        [TableUniqueKey]
        [DataMapping("IRM_Key", true, false)]
        public string IRM_Key
        {
            get
            {
                return this._IRM_Key;
            }
            set
            {
                
                this._IRM_Key = value;
            }
        }
        #endregion

        #region IRM_Value
        /// <summary>
        /// The only property outside the key. It is held as a string, so callers convert any
        /// numbers or flags themselves.
        /// </summary>
        private string _IRM_Value;
        [DataMapping("IRM_Value", true, false)]
        public string IRM_Value
        {
            get
            {
                return this._IRM_Value;
            }
            set
            {
                
                this._IRM_Value = value;
            }
        }
        #endregion


        #endregion
    }
}
