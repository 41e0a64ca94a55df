/*
 * Read-write contract with an int POS_Id, string type and site codes, an optional POS_CCP_Id, and
 * an active date range. Either end of the range may be null.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IPositionsDTO
    {
        DateTime? POS_Active_Date_Finish { get; set; }
        DateTime? POS_Active_Date_Start { get; set; }
        int? POS_CCP_Id { get; set; }
        int POS_Id { get; set; }
        string POS_PTY_Code { get; set; }
        string POS_SIT_Code { get; set; }
    }
}
