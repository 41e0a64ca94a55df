/*
 * Row of SLR and SRS ids, a WKD code string, a user name and a SIT code.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAttgridRSAUnschedShiftsDTO
    {
        int SLR_Id { get; set; }
        string SLR_SHR_WKD_Code { get; set; }
        int SRS_SSA_Id { get; set; }
        string SRS_USR_Name { get; set; }
        string SIT_Code { get; set; }
    }
}
