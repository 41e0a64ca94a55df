using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Entity Class For Working Rota Days:
    /// Implements the IEntity for the WorkingRotaDaysDTO data object.
    /// This provides validation and data manipulation tasks.
    /// </summary>
    public class WorkingRotaDays : IEntity<WorkingRotaDaysDTO>
    {
        // Constructors
        public WorkingRotaDays()
        {
            data = new WorkingRotaDaysDTO();
        }

        /// <summary>
        /// Constructor where the data is already known or needs to be loaded before
        /// being used.
        /// </summary>
        /// <param name="dto">The Data itself</param>
        public WorkingRotaDays(WorkingRotaDaysDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// Constructor for having key information to prepopulate the data.
        /// </summary>
        /// <param name="code">The rota code</param>
        /// <param name="number">The rota day number</param>
        public WorkingRotaDays(string code, int number)
        {
            var connection = welrobex.Common.Data.DataLayer.GetDataLayer;
            var parameters = new[]
            {
                new welrobex.Common.Data.DataParameter("code", code, welrobex.Common.Data.DataParameter.ParamDirection.Input),
                new welrobex.Common.Data.DataParameter("number", number, welrobex.Common.Data.DataParameter.ParamDirection.Input),
            };
            data = connection.GetObject<WorkingRotaDaysDTO>(null, null, null, "WHERE WRD_ROT_Code = @code AND WRD_No = @number", null, parameters);
        }

        public WorkingRotaDaysDTO data
        {
            get;
            set;
        }

        /// <summary>
        /// Warnings listed in ignoreWarnings are skipped, so a caller that has already accepted the
        /// "Ignore1" prompt can call again and pass. An empty key skips the check entirely.
        /// </summary>
        public void Validate(string key, List<string> ignoreWarnings)
        {
            if (key != "" && !ignoreWarnings.Contains("Ignore1"))
            {
                if (Slot_RecordsRepository.Instance.CountSlot_RecordsSchedulePostionSlotsForRota(key) != 0)
                {
                    // Raised as an OK/Cancel prompt tagged "Ignore1", so the caller can add that
                    // tag to ignoreWarnings and retry.
                    LanguageHelper.RaiseOkCancelException("Scheduled Slot Records exist based on this Rota", "Ignore1");
                }
            }
        }

        public void SaveRecord()
        {
            // The record is saved before the code check, so a blank rota code still reaches the
            // database and the error only comes afterwards.
            data.Save();

            //Validation - Create the Mon to Sun entries for each rota day.
            if(string.IsNullOrWhiteSpace(data.WRD_ROT_Code))
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }

            //There should always be a mon to Sun record
            Working_Day_ShiftsRepository.Instance.AddWorking_Day_ShiftsForRotaAndNumber(data.WRD_ROT_Code, data.WRD_No, data.WRD_Shift, 1, null, null, true);
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
