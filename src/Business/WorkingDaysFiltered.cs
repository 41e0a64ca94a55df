/*
 * Only holds a WorkingDaysFilteredDTO, either new or passed in; it has no load, save or delete.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class WorkingDaysFiltered : IEntity<WorkingDaysFilteredDTO>
    {
        public WorkingDaysFilteredDTO data { get; set; }

        public WorkingDaysFiltered()
        {
            data = new WorkingDaysFilteredDTO();
        }

        public WorkingDaysFiltered(WorkingDaysFilteredDTO dto)
        {
            data = dto;
        }
    }
}
