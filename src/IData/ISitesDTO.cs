/*
 * Declares read-write site properties; either end of the active date range and SIT_CCP_Id are
 * nullable, so each can be left unset.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ISitesDTO
    {
        string SIT_AccountManager { get; set; }

        DateTime? SIT_Active_Date_Finish { get; set; }

        DateTime? SIT_Active_Date_Start { get; set; }

        int? SIT_CCP_Id { get; set; }

        string SIT_Code { get; set; }

        string SIT_Description { get; set; }
    }
}
