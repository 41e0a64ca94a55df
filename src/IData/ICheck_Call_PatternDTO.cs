/*
 * Describes a check-call pattern: an int id, a type code, a description and an enabled flag. It
 * also carries audit fields, an int holiday mode, and early and late tolerances.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICheck_Call_PatternDTO
    {
        string CCP_CCT_Code { get; set; }

        DateTime CCP_CreatedAt { get; set; }

        string CCP_Description { get; set; }

        bool CCP_Enabled { get; set; }

        int CCP_Id { get; set; }

        string CCP_ModifiedBy { get; set; }

        DateTime CCP_ModifiedOn { get; set; }

        int CCP_PublicHolidayMode { get; set; }

        /// <summary>
        /// Tolerances are ints whose unit is not fixed by the contract; both are non-nullable, so
        /// unset means 0.
        /// </summary>
        int CCP_ToleranceEarly { get; set; }

        int CCP_ToleranceLate { get; set; }
    }
}
