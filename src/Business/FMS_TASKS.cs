/*
 * Holds an FMS_TasksDTO that is empty, passed in, or loaded by id through DataLayer; there is no
 * save or delete.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class FMS_Tasks : IEntity<FMS_TasksDTO>
    {
        public FMS_TasksDTO data { get; set; }

        public FMS_Tasks()
        {
            data = new FMS_TasksDTO();
        }

        public FMS_Tasks(FMS_TasksDTO dto)
        {
            data = dto;
        }

        public FMS_Tasks(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<FMS_TasksDTO>(id);
        }
    }
}
