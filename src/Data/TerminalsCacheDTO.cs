/*
 * Maps one Terminals_Cache row: an integer key, a terminal key, a type char, two hash strings, a
 * JSON snapshot, a JSON delta and a timestamp. Each is bound to its column by DataMapping, TEC_Id
 * is the unique key, and this class neither computes nor checks any hash or JSON.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Terminals_Cache")]
    [Entity(typeof(TerminalsCache))]
    public class TerminalsCacheDTO : BaseObject<TerminalsCacheDTO>
    {
        [TableUniqueKey]
        [DataMapping("TEC_Id", false)]
        public int TEC_Id { get; set; }
        [DataMapping("TEC_TER_Key")]
        public int TEC_TER_Key { get; set; }
        [DataMapping("TEC_Type")]
        public char TEC_Type { get; set; }
        [DataMapping("TEC_HashBefore")]
        public string TEC_HashBefore { get; set; }
        [DataMapping("TEC_HashAfter")]
        public string TEC_HashAfter { get; set; }
        [DataMapping("TEC_Json")]
        public string TEC_Json { get; set; }
        [DataMapping("TEC_JsonDelta")]
        public string TEC_JsonDelta { get; set; }
        /// <summary>
        /// The timestamp is a non-nullable DateTime, so an instance that is never filled holds
        /// DateTime.MinValue here rather than null.
        /// </summary>
        [DataMapping("TEC_Timestamp")]
        public DateTime TEC_Timestamp { get; set; }
    }
}
