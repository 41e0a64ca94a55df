/*
 * Describes one due-time row for a clock number under a pattern id, with a due time and its early
 * and late bounds. An exception code and two group identifiers complete the row.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICheck_Call_DueTimesDTO
    {
        int CCD_ClockNo { get; set; }

        int CCD_CCP_Id { get; set; }

        DateTime CCD_DueTime { get; set; }

        DateTime CCD_DueTimeEarly { get; set; }

        DateTime CCD_DueTimeLate { get; set; }

        int CCD_EXC_Code { get; set; }

        /// <summary>
        /// The group is identified twice, as a string and as a Guid; the contract does not keep the
        /// two in step.
        /// </summary>
        string CCD_Group_Id { get; set; }

        Guid CCD_Group_GUID { get; set; }
    }
}
