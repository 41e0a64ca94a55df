/*
 * Declares a Link_EIG2EXI repository that fetches or deletes one record by int code.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_EIG2EXIRepository
    {
        void DeleteByCode(int code);
        Link_EIG2EXI GetByCode(int code);
    }
}
