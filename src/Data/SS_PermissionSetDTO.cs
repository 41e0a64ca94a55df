/*
 * Maps the "SS_PermissionSet" table as an int key, SPS_Id, and a name, deriving from BaseObject.
 * Both setters store values without checks.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("SS_PermissionSet", null)]
    [Entity(typeof(SS_PermissionSet))]
    public class SS_PermissionSetDTO : welrobex.Common.Data.BaseObject<SS_PermissionSetDTO>, ISS_PermissionSetDTO
    {
        #region Methods and Properties
        #region SPS_Id
        /// <summary>
        /// The second mapping argument is false, as on the other BaseObject keys in this document.
        /// An unset value reads as 0.
        /// </summary>
        private int _SPS_Id;
        [TableUniqueKey]
        [DataMapping("SPS_Id", false, false)]
        public int SPS_Id
        {
            get
            {
                return this._SPS_Id;
            }
            set
            {
                
                this._SPS_Id = value;
            }
        }
        #endregion

        #region SPS_Name
        /// <summary>
        /// Null until assigned, and no uniqueness or length rule is enforced in this class.
        /// </summary>
        private string _SPS_Name;
        [DataMapping("SPS_Name", true, false)]
        public string SPS_Name
        {
            get
            {
                return this._SPS_Name;
            }
            set
            {
                
                this._SPS_Name = value;
            }
        }
        #endregion


        #endregion
    }
}
