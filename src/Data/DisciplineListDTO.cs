/*
 * Describes a row of the Discipline List table as an integer DIL_Code key and a DIL_Name string;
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
    /// DisciplineListDTO
    /// </summary>
    [TableMapping("Discipline List")]
    [Entity(typeof(DisciplineList))]
    public class DisciplineListDTO : BaseObject<DisciplineListDTO>, IDisciplineListDTO
    {
        #region Primary Key

        [TableUniqueKey]
        [DataMapping("DIL_Code", false, false)]
        public int DIL_Code { get; set; }

        #endregion

        /// <summary>
        /// Null on a new instance, because the constructor sets nothing.
        /// </summary>
        [DataMapping("DIL_Name", true, false)]
        public string DIL_Name { get; set; }

        public DisciplineListDTO()
        {
            
        }
    }
}
