/*
 * Holds an id, an employee count, a day value and a request flag as plain fields, with no base
 * class, TableMapping or key attribute. None of its mappings has a fourth argument.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(GroupCoverEmployees))]
    public class GroupCoverEmployeesDTO : IGroupCoverEmployeesDTO
    {


        #region Methods and Properties
        #region GPC_Id
        private int _GPC_Id;
        [DataMapping("GPC_Id", true, false)]
        public int GPC_Id
        {
            get
            {
                return this._GPC_Id;
            }
            set
            {
                
                this._GPC_Id = value;
            }
        }
        #endregion

        #region EMP_COUNT
        /// <summary>
        /// An int count. Nothing here keeps it non-negative or ties it to a list of employees.
        /// </summary>
        private int _EMP_COUNT;
        [DataMapping("EMP_COUNT", true, false)]
        public int EMP_COUNT
        {
            get
            {
                return this._EMP_COUNT;
            }
            set
            {
                
                this._EMP_COUNT = value;
            }
        }
        #endregion

        #region DAY_FIELD
        /// <summary>
        /// Any int is accepted, and the class does not limit it to a range.
        /// </summary>
        private int _DAY_FIELD;
        [DataMapping("DAY_FIELD", true, false)]
        public int DAY_FIELD
        {
            get
            {
                return this._DAY_FIELD;
            }
            set
            {
                
                this._DAY_FIELD = value;
            }
        }
        #endregion

        #region GPC_AllowRequest
        /// <summary>
        /// Unlike the nullable char flags in other DTOs here, this char is non-nullable. An unset
        /// value is therefore the '\0' character, not null.
        /// </summary>
        private char _GPC_AllowRequest;
        [DataMapping("GPC_AllowRequest", true, false)]
        public char GPC_AllowRequest
        {
            get
            {
                return this._GPC_AllowRequest;
            }
            set
            {
                
                this._GPC_AllowRequest = value;
            }
        }
        #endregion


        #endregion
    }
}
