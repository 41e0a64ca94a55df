/*
 * Contract that returns job training type rows selected by a single int code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface Iits_sm_JobTypeTrainingRepository
    {
        List<its_sm_JobTypeTraining> GetListJobTrainingType(int code);
    }
}
