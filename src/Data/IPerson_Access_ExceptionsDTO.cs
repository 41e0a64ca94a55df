/*
 * Per-person access exception contract. PAE_Id and PAE_PER_Id are required ints, while PAE_PAS_Id
 * and both dates are nullable. PAE_Type and PAE_IsDisabled are non-nullable Char values, and the
 * ACS, SCH, TER and ZON codes are strings.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Person-Access Exceptions data transfer object
    /// </summary>
    public interface IPerson_Access_ExceptionsDTO
    {
        string PAE_ACS_Code   { get; set; }
        Nullable<Int32> PAE_PAS_Id { get; set; }
        Nullable<DateTime> PAE_ExpiryDate { get; set; }
        int PAE_Id { get; set; }
        Char PAE_IsDisabled { get; set; }
        int PAE_PER_Id { get; set; }
        string PAE_SCH_Code { get; set; }
        Nullable<DateTime> PAE_StartDate { get; set; }
        string PAE_TER_Code { get; set; }
        Char PAE_Type { get; set; }
        string PAE_ZON_Code { get; set; }

    }
}
