/*
 * Wraps a BasicEmployeeDTO as an IEntity, holding either a fresh empty DTO or the caller's own one
 * in data.
 */
using iTimeBusinessLayer.Data.SelfService.Employee;

namespace iTimeBusinessLayer.Business.SelfService.Employee
{
    public class BasicEmployee : IEntity<BasicEmployeeDTO>
    {
        public BasicEmployeeDTO data { get; set; }

        public BasicEmployee()
        {
            data = new BasicEmployeeDTO();
        }

        public BasicEmployee(BasicEmployeeDTO dto)
        {
            data = dto;
        }
    }
}
