/*
 * Row of extended-shift data: pre- and post-shift types, each with an int minute count, tied to
 * SLR and SRS identifiers and a user name.
 */
namespace iTimeBusinessLayer.Data
{
    public interface Iisys_itime_RSA2_GetExtendedShiftsDTO
    {
        string PostShiftType { get; set; }
        int PostShift_Mins { get; set; }
        string PreShiftType { get; set; }
        int PreShift_Mins { get; set; }
        int SLR_Id { get; set; }
        string SLR_SHR_WKD_Code { get; set; }
        int SRS_SSA_Id { get; set; }
        string SRS_USR_Name { get; set; }
    }
}
