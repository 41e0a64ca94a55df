/*
 * Declares add, delete and list operations on Check_Call_Inclusions, all tied to an int temporal
 * expression; add and list also take a type string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ICheck_Call_InclusionsRepository
    {
        void Add(int temporalExpression, string type, int code);

        void DeleteByTemporalExpression(int temporalExpression);

        List<Check_Call_Inclusions> GetListForTypeAndTemporalExpression(string type, int temporalExpression);
    }
}
