/*
 * Declares one read of SubTrainingSupersedeGrid rows for an int code and an int sub code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISubTrainingSupersedeGridRepository
    {
        List<SubTrainingSupersedeGrid> GetListSubTrainingTypesSuperseded(int code, int subcode);
    }
}
