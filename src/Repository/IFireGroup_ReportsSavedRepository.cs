/*
 * Declares one query listing FireGroup_ReportsSaved rows for an integer ID.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IFireGroup_ReportsSavedRepository
    {
        List<FireGroup_ReportsSaved> GetListFireGroup_ReportsSaved(int ID);
    }
}
