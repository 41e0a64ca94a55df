/*
 * Wraps a PersonalDetailsDTO as an IEntity, holding either a fresh empty DTO or the caller's own
 * one in data.
 */
using iTimeBusinessLayer.Data.SelfService.Personal;

namespace iTimeBusinessLayer.Business.SelfService.Personal
{
    public class PersonalDetails : IEntity<PersonalDetailsDTO>
    {
        public PersonalDetailsDTO data { get; set; }

        public PersonalDetails()
        {
            data = new PersonalDetailsDTO();
        }

        public PersonalDetails(PersonalDetailsDTO dto)
        {
            data = dto;
        }
    }
}
