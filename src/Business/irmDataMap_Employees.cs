/*
 * Wraps an irmDataMap_EmployeesDTO record keyed by clock number. It can be built empty, from a
 * caller's record or by loading through BaseKeyWrite. SaveRecord treats a missing clock number
 * after saving as a failure.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class irmDataMap_Employees : IEntity<irmDataMap_EmployeesDTO>
    {
        public irmDataMap_Employees()
        {
            data = new irmDataMap_EmployeesDTO();
        }

        public irmDataMap_Employees(irmDataMap_EmployeesDTO dto)
        {
            data = dto;
        }

        public irmDataMap_Employees(int clockNo)
        {
            // Gets the record for this clock number from BaseKeyWrite rather than from a WHERE
            // query.
            data = BaseKeyWrite<irmDataMap_EmployeesDTO>.GetInstance(clockNo); 
        }
        public irmDataMap_EmployeesDTO data { get; set; }
        

        public void SaveRecord()
        {
            data.Save();
            // A clock number of zero or below after Save counts as a failed save; for example, a
            // record still at 0 raises the error.
            if (data.EMP_ClockNumber <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }
        }

    }
}
