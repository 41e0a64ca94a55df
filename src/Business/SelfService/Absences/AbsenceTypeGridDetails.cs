/*
 * Wraps an AbsenceTypeGridDetailsDTO as an entity. Depending on the constructor, data holds a new
 * empty DTO, a supplied DTO, or one loaded through the data layer by an integer code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data.SelfService.Absences;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class AbsenceTypeGridDetails : IEntity<AbsenceTypeGridDetailsDTO>
    {
        public AbsenceTypeGridDetails()
        {
            data = new AbsenceTypeGridDetailsDTO();
        }

        public AbsenceTypeGridDetails(AbsenceTypeGridDetailsDTO dto)
        {
            data = dto;
        }

        public AbsenceTypeGridDetails(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<AbsenceTypeGridDetailsDTO>(code);
        }

        public AbsenceTypeGridDetailsDTO data { get; set; }
    }
}
