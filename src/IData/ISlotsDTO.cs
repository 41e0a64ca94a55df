/*
 * Declares read-write slot properties; the active date range, SLO_CCP_Id and SLO_PRA_Id are
 * nullable, while SLO_CCP_Order, SLO_Id and SLO_POS_Id always hold an int.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ISlotsDTO
    {
        DateTime? SLO_Active_Date_Finish { get; set; }

        DateTime? SLO_Active_Date_Start { get; set; }

        int? SLO_CCP_Id { get; set; }

        int SLO_CCP_Order { get; set; }

        int SLO_Id { get; set; }

        int SLO_POS_Id { get; set; }

        int? SLO_PRA_Id { get; set; }

        string SLO_ROT_Code { get; set; }
    }
}
