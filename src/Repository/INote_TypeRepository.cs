/*
 * Declares Note_Type queries: check a code exists, check a name exists for another code, list all.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface INote_TypeRepository
    {
        bool CheckNote_TypeCodeExists(string code);
        bool CheckNote_TypeNameExists(string code, string name);
        List<Note_Type> GetListAllNote_Type();
    }
}
