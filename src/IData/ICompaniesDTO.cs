/*
 * Declares a company record: code, name and email, ten custom strings, a custom date, an int
 * availability value and an optional training budget.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICompaniesDTO
    {
        string CMP_Code { get; set; }

        /// <summary>
        /// Custom10 appears between Custom1 and Custom2, but member order carries no meaning in an
        /// interface.
        /// </summary>
        string CMP_Custom1 { get; set; }

        string CMP_Custom10 { get; set; }

        string CMP_Custom2 { get; set; }

        string CMP_Custom3 { get; set; }

        string CMP_Custom4 { get; set; }

        string CMP_Custom5 { get; set; }

        string CMP_Custom6 { get; set; }

        string CMP_Custom7 { get; set; }

        string CMP_Custom8 { get; set; }

        string CMP_Custom9 { get; set; }

        DateTime? CMP_CustomDate1 { get; set; }

        string CMP_Email { get; set; }

        string CMP_Name { get; set; }

        /// <summary>
        /// Non-nullable int, unlike the nullable decimal budget below.
        /// </summary>
        int CMP_RsaAvailability { get; set; }

        decimal? CMP_Training_Budget { get; set; }

    }
}
