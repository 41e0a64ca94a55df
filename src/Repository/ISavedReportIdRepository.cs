/*
 * Declares a lookup of one SavedReportId by int id, and a read of all rows.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISavedReportIdRepository
    {
        SavedReportId FromId(int id);
        List<SavedReportId> GetListAllSavedReportId();
    }
}
