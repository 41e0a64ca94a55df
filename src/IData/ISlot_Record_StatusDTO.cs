/*
 * Declares read-write properties with no nullable value types, so an unset SRS_Timestamp reads
 * DateTime.MinValue.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ISlot_Record_StatusDTO
    {
        int SRS_Id { get; set; }

        int SRS_SLR_Id { get; set; }

        int SRS_SSA_Id { get; set; }

        DateTime SRS_Timestamp { get; set; }

        string SRS_USR_Name { get; set; }
    }
}
