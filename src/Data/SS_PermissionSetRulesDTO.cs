/*
 * Maps the "SS_PermissionSetRules" table: an int key, an int whose name embeds SPS_Id, a string
 * flag and an int value. It derives from BaseObject and stores each property as given.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("SS_PermissionSetRules", null)]
    [Entity(typeof(SS_PermissionSetRules))]
    public class SS_PermissionSetRulesDTO : welrobex.Common.Data.BaseObject<SS_PermissionSetRulesDTO>, ISS_PermissionSetRulesDTO
    {
        #region Methods and Properties
        #region SPR_Id
        /// <summary>
        /// A key with false as its second mapping argument, the same as SS_PermissionSetDTO.SPS_Id.
        /// </summary>
        private int _SPR_Id;
        [TableUniqueKey]
        [DataMapping("SPR_Id", false, false)]
        public int SPR_Id
        {
            get
            {
                return this._SPR_Id;
            }
            set
            {
                
                this._SPR_Id = value;
            }
        }
        #endregion

        #region SPR_SPS_Id
        /// <summary>
        /// Its name embeds the key name of SS_PermissionSetDTO, but this class stores the int
        /// alone. It does not check that any such set exists.
        /// </summary>
        private int _SPR_SPS_Id;
        [DataMapping("SPR_SPS_Id", true, false)]
        public int SPR_SPS_Id
        {
            get
            {
                return this._SPR_SPS_Id;
            }
            set
            {
                
                this._SPR_SPS_Id = value;
            }
        }
        #endregion

        #region SPR_Flag
        /// <summary>
        /// A string rather than a char, so it can hold more than one character. It is null until
        /// assigned.
        /// </summary>
        private string _SPR_Flag;
        [DataMapping("SPR_Flag", true, false)]
        public string SPR_Flag
        {
            get
            {
                return this._SPR_Flag;
            }
            set
            {
                
                this._SPR_Flag = value;
            }
        }
        #endregion

        #region SPR_Value
        /// <summary>
        /// A non-nullable int, so an unset value reads as 0.
        /// </summary>
        private int _SPR_Value;
        [DataMapping("SPR_Value", true, false)]
        public int SPR_Value
        {
            get
            {
                return this._SPR_Value;
            }
            set
            {
                
                this._SPR_Value = value;
            }
        }
        #endregion


        #endregion
    }
}
