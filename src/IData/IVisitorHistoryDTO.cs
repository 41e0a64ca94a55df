/*
 * Declares a visitor history row whose clock number, dates, gender and type can all be null.
 * CVH_Clock_No is int? while IVisitorsDTO uses a plain int VIS_ClockNumber, so copying a history
 * row back needs a null check.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IVisitorHistoryDTO
    {
        string CVH_ACL_Code { get; set; }
        string CVH_Badge_Id { get; set; }
        int? CVH_Clock_No { get; set; }
        string CVH_Company { get; set; }
        /// <summary>
        /// CVH_Custom1 to CVH_Custom6 are six strings, matching the six VIS_VCustom members of
        /// IVisitorsDTO.
        /// </summary>
        string CVH_Custom1 { get; set; }
        string CVH_Custom2 { get; set; }
        string CVH_Custom3 { get; set; }
        string CVH_Custom4 { get; set; }
        string CVH_Custom5 { get; set; }
        string CVH_Custom6 { get; set; }
        DateTime? CVH_Date_Leaving { get; set; }
        string CVH_Forename { get; set; }
        char? CVH_Gender { get; set; }
        int CVH_Id { get; set; }
        string CVH_Note { get; set; }
        string CVH_Surname { get; set; }
        string CVH_Telephone { get; set; }
        char? CVH_Type { get; set; }
        string CVH_Visiting { get; set; }
    }
}
