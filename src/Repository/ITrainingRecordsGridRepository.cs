/*
 * One read of training record grid rows for a clock number.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingRecordsGridRepository
    {
        List<TrainingRecordsGrid> GetEmployeeTrainingRecords(int clockno);
    }
}
