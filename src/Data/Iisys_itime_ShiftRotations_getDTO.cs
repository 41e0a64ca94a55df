/*
 * Row for one rotation day: rotation code and alias, a nullable shift date, an int WRD_No, its
 * shift, and Is_Contracted held as a string.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    public interface Iisys_itime_ShiftRotations_getDTO
    {
        string Is_Contracted { get; set; }
        string ROT_Code { get; set; }
        string ROT_RotationLevelAlias { get; set; }
        Nullable<System.DateTime> ShiftDate { get; set; }
        int WRD_No { get; set; }
        string WRD_Shift { get; set; }
    }
}
