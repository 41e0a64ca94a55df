/*
 * Declares two bool checks on Check_Call_Type, one by code and one by code plus name, and a list
 * of all entries.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICheck_Call_TypeRepository
    {
        bool CheckCheck_Call_TypeCodeExists(string code);
        bool CheckCheck_Call_TypeNameExists(string code, string name);
        
        List<Check_Call_Type> GetListAllCheck_Call_Type();
        
    }
}
