/*
 * Wraps an EmpShiftInfoDTO as an IEntity, holding either a fresh empty DTO or the caller's own one
 * in data.
 */
using iTimeBusinessLayer.Data.SelfService.Employee;

namespace iTimeBusinessLayer.Business.SelfService.Employee
{
    public class EmpShiftInfo : IEntity<EmpShiftInfoDTO>
    {
        public EmpShiftInfoDTO data { get; set; }

        public EmpShiftInfo()
        {
            data = new EmpShiftInfoDTO();
        }

        public EmpShiftInfo(EmpShiftInfoDTO dto)
        {
            data = dto;
        }
    }
}
