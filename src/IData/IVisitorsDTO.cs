/*
 * Declares a visitor record with badge details, six custom text slots and zone and terminal
 * fields. VIS_ClockNumber, VIS_CardSet and VIS_CardSetRawBadge are its only non-nullable value
 * types, so they always hold an int.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IVisitorsDTO
    {
        string VIS_Badge_Id { get; set; }
        int VIS_ClockNumber { get; set; }
        string VIS_Company { get; set; }
        DateTime? VIS_Date_Leaving { get; set; }
        string VIS_Forename { get; set; }
        char? VIS_Gender { get; set; }
        string VIS_Notes { get; set; }
        string VIS_PDA_CHK { get; set; }
        /// <summary>
        /// VIS_RawBadgeID and VIS_RawBadgeInUse are strings held alongside VIS_Badge_Id.
        /// </summary>
        string VIS_RawBadgeID { get; set; }
        string VIS_RawBadgeInUse { get; set; }
        string VIS_Surname { get; set; }
        string VIS_Telephone { get; set; }
        string VIS_TER_Code { get; set; }
        /// <summary>
        /// VIS_TER_Reader is char?, whereas the reader members of ITerminalsDTO are plain int, so
        /// matching the two needs conversion.
        /// </summary>
        char? VIS_TER_Reader { get; set; }
        string VIS_VCustom1 { get; set; }
        string VIS_VCustom2 { get; set; }
        string VIS_VCustom3 { get; set; }
        string VIS_VCustom4 { get; set; }
        string VIS_VCustom5 { get; set; }
        string VIS_VCustom6 { get; set; }
        string VIS_Visiting { get; set; }
        string VIS_ZON_Code { get; set; }
        /// <summary>
        /// VIS_ZON_Date and VIS_ZON_Time are separate DateTime? values, and each can be null
        /// independently of the other.
        /// </summary>
        DateTime? VIS_ZON_Date { get; set; }
        DateTime? VIS_ZON_Time { get; set; }
        string VIS_ACP_Code { get; set; }
        int VIS_CardSet { get; set; }
        int VIS_CardSetRawBadge { get; set; }
    }
}
