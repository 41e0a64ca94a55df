/*
 * Maps the "SS_EmailList" table as an int id key plus a description string, deriving from
 * BaseObject. Both setters store values without checks.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("SS_EmailList", null)]
    [Entity(typeof(SS_EmailList))]
    public class SS_EmailListDTO : welrobex.Common.Data.BaseObject<SS_EmailListDTO>, ISS_EmailListDTO
    {
        #region Methods and Properties
        #region SSL_Id
        /// <summary>
        /// The key's second mapping argument is false, unlike SSL_EmailDescription, matching the
        /// other BaseObject-derived keys here. An unset id reads as 0.
        /// </summary>
        private int _SSL_Id;
        [TableUniqueKey]
        [DataMapping("SSL_Id", false, false)]
        public int SSL_Id
        {
            get
            {
                return this._SSL_Id;
            }
            set
            {
                
                this._SSL_Id = value;
            }
        }
        #endregion

        #region SSL_EmailDescription
        /// <summary>
        /// Any string, including null or empty, is stored unchanged.
        /// </summary>
        private string _SSL_EmailDescription;
        [DataMapping("SSL_EmailDescription", true, false)]
        public string SSL_EmailDescription
        {
            get
            {
                return this._SSL_EmailDescription;
            }
            set
            {
                
                this._SSL_EmailDescription = value;
            }
        }
        #endregion


        #endregion
    }
}
