/*
 * Declares one read of SequencesJobsGrid rows for a nullable job id, so null is accepted.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISequencesJobsGridRepository
    {
        List<SequencesJobsGrid> GetListSequencesJobsGridForJobId(Nullable<int> id);
    }
}
