/*
 * Describes a row of the Disability List table as an integer DBL_Code key and a DBL_Name string;
 * the mapped table name contains a space.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// DisabilityListDTO
    /// </summary>
    [TableMapping("Disability List")]
    [Entity(typeof(DisabilityList))]
    public class DisabilityListDTO : BaseObject<DisabilityListDTO>, IDisabilityListDTO
    {
        #region Primary Key

        [TableUniqueKey]
        [DataMapping("DBL_Code", false, false)]
        public int DBL_Code { get; set; }

        #endregion

        /// <summary>
        /// Null on a new instance, because the constructor sets nothing.
        /// </summary>
        [DataMapping("DBL_Name", true, false)]
        public string DBL_Name { get; set; }

        public DisabilityListDTO()
        {
            
        }
    }
}
