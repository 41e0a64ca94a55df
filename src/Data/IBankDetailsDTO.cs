/*
 * Bank details contract for a clock number over a DateFrom/DateTo range. The account number and
 * sort code are strings, so leading zeros are kept. BNK_Id is the only non-nullable member.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: BankDetails data transfer object
    /// </summary>
    public interface IBankDetailsDTO
    {
        String BNK_AccountNo { get; set; }

        String BNK_Bank { get; set; }

        String BNK_BuildSocRef { get; set; }

        Nullable<Int32> BNK_Clock_No { get; set; }

        Nullable<DateTime> BNK_DateFrom { get; set; }

        Nullable<DateTime> BNK_DateTo { get; set; }

        Int32 BNK_Id { get; set; }

        String BNK_SortCode { get; set; }
    }
}
