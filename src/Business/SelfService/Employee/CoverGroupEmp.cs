/*
 * Wraps a CoverGroupEmpDTO as an IEntity, holding either a fresh empty DTO or the caller's own one
 * in data.
 */
using iTimeBusinessLayer.Data.SelfService.Employee;

namespace iTimeBusinessLayer.Business.SelfService.Employee
{
    public class CoverGroupEmp : IEntity<CoverGroupEmpDTO>
    {
        public CoverGroupEmpDTO data { get; set; }

        public CoverGroupEmp()
        {
            data = new CoverGroupEmpDTO();
        }

        public CoverGroupEmp(CoverGroupEmpDTO dto)
        {
            data = dto;
        }
    }
}
