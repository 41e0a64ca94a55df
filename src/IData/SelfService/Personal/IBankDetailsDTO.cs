/*
 * Settable bank-detail record for one clock number: bank, account number, sort code and
 * building-society reference held as strings, so leading zeros are kept, plus a from and to date.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Personal
{
    public interface IBankDetailsDTO
    {
        int BNK_Id { get; set; }      
        int BNK_Clock_No { get; set; }
        string BNK_Bank { get; set; }
        string BNK_AccountNo { get; set; }
        string BNK_SortCode { get; set; }
        /// <summary>
        /// Both bounds are non-nullable DateTime, so every record carries a concrete start and end
        /// value.
        /// </summary>
        DateTime BNK_DateFrom { get; set; }
        DateTime BNK_DateTo { get; set; }
        string BNK_BuildSocRef { get; set; }




    }
}
