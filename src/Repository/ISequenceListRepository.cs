/*
 * Declares a name check that takes an id with the name, and a full list read.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISequenceListRepository
    {
        bool CheckSequenceListNameExists(int id, string name);

        List<SequenceList> GetListSequenceListAll();
    }
}
