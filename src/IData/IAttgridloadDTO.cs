/*
 * Declares the raw attendance-grid load row, with employee, shift, organisation-code and
 * per-category figures as get/set properties. Each leave category has an int plus an int _Time
 * field here, where IAttgridgetDataDTO uses days and period. Both organisation names and their
 * codes are present, and there are extra shift fields with single-char flags. Nothing is derived
 * inside the contract.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IAttgridloadDTO
    {
        int EMP_ClockNumber { get; set; }
        /// <summary>
        /// Shift_Date and DYR_Shift_Date are separate members, so an implementer can set them to
        /// different values.
        /// </summary>
        DateTime Shift_Date { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
        string DYR_WKD_Code { get; set; }
        DateTime DYR_Shift_Date { get; set; }
        DateTime DYR_Start_Time { get; set; }
        /// <summary>
        /// String-typed here, while the get-data row uses int for the same name.
        /// </summary>
        string DYR_Clocked_Late { get; set; }
        int DYR_Time { get; set; }
        string EMP_ROT_Code { get; set; }
        DateTime DYR_Start_Date { get; set; }
        string ROT_Name { get; set; }
        string CMP_Name { get; set; }
        string DEP_Name { get; set; }
        string SDP_Name { get; set; }
        string CC_Name { get; set; }
        string ACT_Name { get; set; }

        /// <summary>
        /// Two separate int counts sit side by side; they are independent fields with no link
        /// enforced between them.
        /// </summary>
        int ABR_COUNT { get; set; }

        int ABQ_COUNT { get; set; }
        /// <summary>
        /// Each category is an int followed by its own int _Time field, e.g. Holiday with H_Time
        /// and Sick with S_Time.
        /// </summary>
        int Holiday { get; set; }
        int H_Time { get; set; }
        int Absence { get; set; }

        int A_Time { get; set; }
        int AbsencePaid { get; set; }

        int Ap_Time { get; set; }

        int Sick { get; set; }

        int S_Time { get; set; }
        int SickPaid { get; set; }
        int Sp_Time { get; set; }
        string WKD_Code { get; set; }
        DateTime WKD_Contracted_Hours { get; set; }
        string EMP_CMP_Code { get; set; }
        string EMP_DEP_Code { get; set; }
        string EMP_SUB_DEP_Code { get; set; }
        string EMP_CC_Code { get; set; }
        string EMP_ACT_Code { get; set; }

        string Source { get; set; }
        string Shift_Code { get; set; }
        int Contracted_Minutes { get; set; }
        /// <summary>
        /// Shift_WasWorked and Shift_WasClocked are non-nullable chars, so an unset flag is '\0'.
        /// </summary>
        char Shift_WasWorked { get; set; }
        int multicount { get; set; }
        char Shift_WasClocked { get; set; }
        int Shift_Minutes { get; set; }
        /// <summary>
        /// Typed int rather than bool, so any value other than 0 or 1 is allowed by the contract.
        /// </summary>
        int Was_Rescheduled { get; set; }


    }
}
