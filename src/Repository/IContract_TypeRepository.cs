/*
 * Declares Contract_Type checks by code and by name, each taking an int id first, and a list of
 * all entries.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IContract_TypeRepository
    {
        bool CheckContract_TypeCodeExists(int id, string code);
        bool CheckContract_TypeNameExists(int id, string name);
        List<Contract_Type> GetListAllContract_Type();
    }
}
