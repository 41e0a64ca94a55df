/*
 * Declares Medicals queries: check a name exists for another code, and list all medicals.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IMedicalsRepository
    {
        bool CheckMedicalsNameExists(int code, string name);
        List<Medicals> GetListAllMedicals();
    }
}
