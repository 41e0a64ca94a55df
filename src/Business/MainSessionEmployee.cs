/*
 * Wraps a MainSessionEmployeeDTO record as an entity, created either empty or around a given DTO
 * that is stored unchecked.
 */
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class MainSessionEmployee : IEntity<MainSessionEmployeeDTO>
    {
        public MainSessionEmployeeDTO data { get; set; }

        public MainSessionEmployee()
        {
            data = new MainSessionEmployeeDTO();
        }

        public MainSessionEmployee(MainSessionEmployeeDTO dto)
        {
            data = dto;
        }
    }
}
