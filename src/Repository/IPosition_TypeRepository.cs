/*
 * Declares two existence checks and one list read for Position_Type records.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IPosition_TypeRepository
    {
        bool CheckPosition_TypeCodeExists(string code);
        /// <summary>
        /// The name check also receives a code argument, unlike the code-only check above it.
        /// </summary>
        bool CheckPosition_TypeNameExists(string code, string name);
        List<Position_Type> GetListAllPosition_Type();
    }
}
