/*
 * Maps one row of the DBXConfig table to a serializable key and value pair, also recording when
 * and by whom the value was last updated. DBX_Key is the unique key. Nothing is set on
 * construction, so every property starts null.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("DBXConfig")]
    [Entity(typeof(DBXConfig))]
    [Serializable]
    public class DBXConfigDTO : BaseKeyWrite<DBXConfigDTO>, IDBXConfigDTO
    {

        [TableUniqueKey]
        [DataMapping("DBX_Key", true)]
        public string DBX_Key { get; set; }

        [DataMapping("DBX_Value", true)]
        public string DBX_Value { get; set; }

        [DataMapping("DBX_UpdatedWhen", true)]
        public DateTime? DBX_UpdatedWhen { get; set; }

        [DataMapping("DBX_UpdatedUser", true)]
        public string DBX_UpdatedUser { get; set; }
          

      
    }

}
