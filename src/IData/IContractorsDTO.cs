/*
 * Declares a contractor record keyed by an int clock number, with names, company, notes and six
 * custom strings. It also holds badge, terminal and zone details with optional date and time
 * fields. Two int card-set values close the record.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IContractorsDTO
    {
        string CON_ACP_Code { get; set; }

        string CON_Badge_Id { get; set; }

        string CON_CCustom1 { get; set; }

        string CON_CCustom2 { get; set; }

        string CON_CCustom3 { get; set; }

        string CON_CCustom4 { get; set; }

        string CON_CCustom5 { get; set; }

        string CON_CCustom6 { get; set; }

        /// <summary>
        /// Non-nullable int key; the badge fields below are strings, not numbers.
        /// </summary>
        int CON_ClockNumber { get; set; }

        string CON_Company { get; set; }

        DateTime? CON_Date_Leaving { get; set; }

        string CON_Forename { get; set; }

        /// <summary>
        /// Gender and terminal reader are char?, so both can be left null.
        /// </summary>
        char? CON_Gender { get; set; }

        string CON_Notes { get; set; }

        string CON_PDA_CHK { get; set; }

        string CON_RawBadgeID { get; set; }

        string CON_RawBadgeInUse { get; set; }

        string CON_Surname { get; set; }

        string CON_Telephone { get; set; }

        string CON_TER_Code { get; set; }

        char? CON_TER_Reader { get; set; }

        string CON_Visiting { get; set; }

        string CON_ZON_Code { get; set; }

        /// <summary>
        /// Zone date and time are separate nullable DateTime values that the contract does not keep
        /// together.
        /// </summary>
        DateTime? CON_ZON_Date { get; set; }

        DateTime? CON_ZON_Time { get; set; }

        /// <summary>
        /// Both card-set values are non-nullable ints that default to 0.
        /// </summary>
        int CON_CardSet { get; set; }

        int CON_CardSetRawBadge { get; set; }
    }
}
