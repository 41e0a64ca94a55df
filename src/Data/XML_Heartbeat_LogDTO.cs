/*
 * Maps the "XML_Heartbeat_Log" table, keyed by XHL_TER_Serial, with four version strings and a
 * DateTime. It derives from BaseObject. The constructor fills every field with a starting value,
 * and the setters then store whatever is assigned.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("XML_Heartbeat_Log", null)]
    [Entity(typeof(XML_Heartbeat_Log))]
    public class XML_Heartbeat_LogDTO : welrobex.Common.Data.BaseObject<XML_Heartbeat_LogDTO>, IXML_Heartbeat_LogDTO
    {
        #region Constructors
        /// <summary>
        /// Gives each string field "" and XHL_LastHB a fixed date instead of leaving them at null
        /// and DateTime.MinValue. A freshly built object therefore reports empty strings rather
        /// than null.
        /// </summary>
        public XML_Heartbeat_LogDTO() : base()
        {
            this._XHL_TER_Serial = "";
            this._XHL_EmpVersion = "";
            this._XHL_BioVersion = "";
            this._XHL_DldVersion = "";
            this._XHL_FlashVersion = "";
            // Convert.ToDateTime parses with the current culture. Because the day and month parts
            // are both 01, day-first and month-first cultures yield the same value.
            this._XHL_LastHB = Convert.ToDateTime("01/01/1901");
        }
        #endregion

        #region Methods and Properties
        #region XHL_TER_Serial
        /// <summary>
        /// A key with false as its second mapping argument, like the other BaseObject keys in this
        /// document. It starts as the empty string.
        /// </summary>
        private string _XHL_TER_Serial;
        [TableUniqueKey]
        [DataMapping("XHL_TER_Serial", false, false)]
        public string XHL_TER_Serial
        {
            get
            {
                return this._XHL_TER_Serial;
            }
            set
            {
                
                this._XHL_TER_Serial = value;
            }
        }
        #endregion

        #region XHL_EmpVersion
        /// <summary>
        /// One of four version strings set to "" by the constructor. The setter accepts null
        /// afterwards.
        /// </summary>
        private string _XHL_EmpVersion;
        [DataMapping("XHL_EmpVersion", true, false)]
        public string XHL_EmpVersion
        {
            get
            {
                return this._XHL_EmpVersion;
            }
            set
            {
                
                this._XHL_EmpVersion = value;
            }
        }
        #endregion

        #region XHL_BioVersion
        private string _XHL_BioVersion;
        [DataMapping("XHL_BioVersion", true, false)]
        public string XHL_BioVersion
        {
            get
            {
                return this._XHL_BioVersion;
            }
            set
            {
                
                this._XHL_BioVersion = value;
            }
        }
        #endregion

        #region XHL_DldVersion
        private string _XHL_DldVersion;
        [DataMapping("XHL_DldVersion", true, false)]
        public string XHL_DldVersion
        {
            get
            {
                return this._XHL_DldVersion;
            }
            set
            {
                
                this._XHL_DldVersion = value;
            }
        }
        #endregion

        #region XHL_FlashVersion
        private string _XHL_FlashVersion;
        [DataMapping("XHL_FlashVersion", true, false)]
        public string XHL_FlashVersion
        {
            get
            {
                return this._XHL_FlashVersion;
            }
            set
            {
                
                this._XHL_FlashVersion = value;
            }
        }
        #endregion

        #region XHL_LastHB
        /// <summary>
        /// Non-nullable, and it starts at the constructor's fixed date, not DateTime.MinValue.
        /// </summary>
        private DateTime _XHL_LastHB;
        [DataMapping("XHL_LastHB", true, false)]
        public DateTime XHL_LastHB
        {
            get
            {
                return this._XHL_LastHB;
            }
            set
            {
                
                this._XHL_LastHB = value;
            }
        }
        #endregion


        #endregion
    }
}
