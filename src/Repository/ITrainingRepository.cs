/*
 * A sub-training existence check, a training list filtered by employee and three int types, and an
 * access-training check by terminal, clock number and date.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingRepository
    {
        bool CheckTrainingSubTrainingExists(int code);
        List<Training> GetListTrainingForEmployeeAndType(int clockno, int type, int subtype, int reviewtype);
        List<AccessTraining> welrobex_itime_fms_CheckAccessTraining(string TER_Code, int clockNo, System.DateTime date);
    }
}
