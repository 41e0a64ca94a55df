/*
 * Business wrapper for an EmployeeModulesDTO that starts from a new DTO, a supplied one, or a
 * record loaded by id through the shared DataLayer, and hands saving and deletion to the DTO
 * itself.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class EmployeeModules : IEntity<EmployeeModulesDTO>
    {
        #region Constructors

        public EmployeeModules()
        {
            data = new EmployeeModulesDTO();
        }

        public EmployeeModules(EmployeeModulesDTO dto)
        {
            data = dto;
        }

        public EmployeeModules(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<EmployeeModulesDTO>(id);
        }
        #endregion Constructors

        public EmployeeModulesDTO data { get; set; }

        #region Business Methods

        public void Validate()
        {
            
        }

        public void SaveRecord()
        {
            // After Save the DTO is expected to carry its key in ID_Employee_Modules; a value
            // still 0 counts as a failed save and is reported through
            // LanguageHelper.RaiseException.
            this.data.Save();
            //handle any specific issues                       
            if (this.data.ID_Employee_Modules == 0) LanguageHelper.RaiseException("Error saving record", "");
        }

        public void DeleteRecord()
        {
            this.data.Delete();
        }
        #endregion Business Methods
    }
}
