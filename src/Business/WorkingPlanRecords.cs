/*
 * Wraps a WorkingPlanRecordsDTO for one clock number and shift date. The record can be loaded by
 * that pair, saved or deleted. Validate is empty.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class WorkingPlanRecords : IEntity<WorkingPlanRecordsDTO>
    {
        public WorkingPlanRecordsDTO data { get; set; }

        public WorkingPlanRecords()
        {
            data = new WorkingPlanRecordsDTO();
        }

        public WorkingPlanRecords(WorkingPlanRecordsDTO dto)
        {
            data = dto;
        }

        public WorkingPlanRecords(int clockNo, DateTime shiftDate)
        {
            // Both values are bound as parameters. shiftDate.Date drops the time, so 14:30 on a
            // day is matched as midnight of that day.
            data = DataLayer.GetDataLayer.GetObject<WorkingPlanRecordsDTO>(null, null, null,
             "WHERE WPR_Clock_No = @clockNo AND WPR_Shift_Date = @shiftDate", null,
             new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input),
             new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
        }


        public void Validate()
        {
        }

        public void SaveRecord()
        {
            data.Save();
            // Only a WPR_Id of exactly 0 after Save is treated as a failure.
            if (data.WPR_Id == 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
