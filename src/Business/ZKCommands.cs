/*
 * Only holds a ZKCommandsDTO, either new or passed in; it has no load, save or delete.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class ZKCommands : IEntity<ZKCommandsDTO>
    {
        public ZKCommandsDTO data { get; set; }
        public ZKCommands()
        {
            data = new ZKCommandsDTO();
        }
        public ZKCommands(ZKCommandsDTO dto)
        {
            data = dto;
        }
    }
}
