/*
 * Row pairing an access level code with a nullable review date and nullable int expired and
 * missing error values.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IAccessTrainingDTO
    {
        Nullable<System.DateTime> AT_Date_Review { get; set; }
        Nullable<int> AT_Expired_Error { get; set; }
        Nullable<int> AT_Missing_Error { get; set; }
        string AT_ACS_Code { get; set; }
    }
}
