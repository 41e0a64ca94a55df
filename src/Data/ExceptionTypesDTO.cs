/*
 * Describes one row of the "Exception Types" table: a string key, a name, an email string and
 * three single-character flags. It derives from BaseKeyWrite, and its one TableUniqueKey property
 * is EXT_Code. Every setter stores the value with no validation.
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
    [TableMapping("Exception Types", null)]
    [Entity(typeof(ExceptionTypes))]
    public class ExceptionTypesDTO : Helper.BaseKeyWrite<ExceptionTypesDTO>, IExceptionTypesDTO
    {

        #region Methods and Properties
        #region EXT_Code
        /// <summary>
        /// The sole key property. Its second mapping argument is true, as on every TableUniqueKey
        /// property of the BaseKeyWrite-derived DTOs here; the BaseObject-derived ones use false.
        /// </summary>
        private string _EXT_Code;
        [TableUniqueKey]
        [DataMapping("EXT_Code", true, false)]
        public string EXT_Code
        {
            get
            {
                return this._EXT_Code;
            }
            set
            {
                
                this._EXT_Code = value;
            }
        }
        #endregion

        #region EXT_Name
        private string _EXT_Name;
        [DataMapping("EXT_Name", true, false)]
        public string EXT_Name
        {
            get
            {
                return this._EXT_Name;
            }
            set
            {
                
                this._EXT_Name = value;
            }
        }
        #endregion

        #region EXT_Email
        /// <summary>
        /// A single string field. The setter does not check its format or split multiple entries.
        /// </summary>
        private string _EXT_Email;
        [DataMapping("EXT_Email", true, false)]
        public string EXT_Email
        {
            get
            {
                return this._EXT_Email;
            }
            set
            {
                
                this._EXT_Email = value;
            }
        }
        #endregion

        #region EXT_Authorise
        /// <summary>
        /// A nullable char, so a new object holds null until it is set, not a default letter.
        /// EXT_Raise and EXT_Critical behave the same, as no constructor assigns them.
        /// </summary>
        private char? _EXT_Authorise;
        [DataMapping("EXT_Authorise", true, false)]
        public char? EXT_Authorise
        {
            get
            {
                return this._EXT_Authorise;
            }
            set
            {
                
                this._EXT_Authorise = value;
            }
        }
        #endregion

        #region EXT_Raise
        private char? _EXT_Raise;
        [DataMapping("EXT_Raise", true, false)]
        public char? EXT_Raise
        {
            get
            {
                return this._EXT_Raise;
            }
            set
            {
                
                this._EXT_Raise = value;
            }
        }
        #endregion

        #region EXT_Critical
        /// <summary>
        /// Has the same one-character nullable shape as the other two flags. Any char is accepted,
        /// not only a fixed set.
        /// </summary>
        private char? _EXT_Critical;
        [DataMapping("EXT_Critical", true, false)]
        public char? EXT_Critical
        {
            get
            {
                return this._EXT_Critical;
            }
            set
            {
                
                this._EXT_Critical = value;
            }
        }
        #endregion


        #endregion
    }
}
