/*
 * Extends RotaChangeDTO with an employee's forename and surname, both tagged "Employees" in their
 * mappings, while the class keeps the "Rota Change" table mapping. It inherits the three key
 * properties and the RC_Processed start value from its base.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Rota Change", null)]
    [Entity(typeof(RotaChangeEmployee))]
    public class RotaChangeEmployeeDTO : RotaChangeDTO, IRotaChangeEmployeeDTO
    {

        #region Methods and Properties
        #region EMP_Forename
        /// <summary>
        /// A plain string, null until assigned, and EMP_Surname follows the same pattern.
        /// </summary>
        private string _EMP_Forename;
        [DataMapping("EMP_Forename", true, false, "Employees")]
        public string EMP_Forename
        {
            get
            {
                return this._EMP_Forename;
            }
            set
            {
                           
                this._EMP_Forename = value;
            }
        }
        #endregion



        #region EMP_Surname
        /// <summary>
        /// Stored exactly as given, and no trimming or joining with the forename happens here.
        /// </summary>
        private string _EMP_Surname;
        [DataMapping("EMP_Surname", true, false, "Employees")]
        public string EMP_Surname
        {
            get
            {
                return this._EMP_Surname;
            }
            set
            {
                           
                this._EMP_Surname = value;
            }
        }
        #endregion
        #endregion


    }
}
