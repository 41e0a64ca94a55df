/*
 * Declares a single read returning every SS_EmailList row as a list.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISS_EmailListRepository
    {
        List<SS_EmailList> GetListAll();
    }
}
