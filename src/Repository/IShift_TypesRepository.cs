/*
 * Declares code and name existence checks and a full list read for Shift_Types. The name check
 * also takes the code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IShift_TypesRepository
    {
        bool CheckShift_TypesCodeExists(string code);
        bool CheckShift_TypesNameExists(string code, string name);
        List<Shift_Types> GetListAllShift_Types();
    }
}
