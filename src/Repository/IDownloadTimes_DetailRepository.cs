/*
 * Declares DownloadTimes_Detail lookups by DLT_FK_Id or by TER_Code, and a bulk delete by
 * DLT_FK_Id.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IDownloadTimes_DetailRepository
    {
        List<DownloadTimes_Detail> GetListDownloadTimes_DetailByDLT_FK_Id(int DLT_FK_Id);
        List<DownloadTimes_Detail> GetListDownloadTimes_DetailByTER_Code(string TER_Code);
        void DeleteDownloadTimes_DetailByDLT_FK_Id(int DLT_FK_Id);
    }
}
