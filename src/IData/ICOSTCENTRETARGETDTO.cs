/*
 * Defines a cost-centre target row: an int code, the cost-centre code, and an optional start,
 * finish and target.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICOSTCENTRETARGETDTO
    {
        string CCT_CC_Code { get; set; }

        int CCT_Code { get; set; }

        DateTime? CCT_Finish { get; set; }

        DateTime? CCT_Start { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no target value set.
        /// </summary>
        int? CCT_Target { get; set; }
    }
}
