/*
 * Declares DownloadTimes queries filtered by a list of char type codes, a delete by DLT_Id, and
 * duplicate checks on description and on time with a day string.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    using System.Collections.Generic;
    
    public interface IDownloadTimesRepository
    {
        List<DownloadTimes> GetListDownloadTimesByDownloadTypeList(List<Char> codes);
        void DeleteDownloadTimesByDLT_Id(int DLT_Id);
        bool CheckDownloadDescriptionExists(int id, string description);
        bool CheckDownloadTimeExists(int id, DateTime time, string day);
    }
}
