/*
 * Wraps one FCTasksDTO in data, set either to a new empty record or to one passed in, with no
 * other members.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;


using System.Windows.Forms;

namespace iTimeBusinessLayer.Business
{
    public class FCTasks : IEntity<FCTasksDTO>
    {
        public FCTasksDTO data { get; set; }

        public FCTasks()
        {
           
            data = new FCTasksDTO();
        }

        public FCTasks(FCTasksDTO dto)
        {
          
            data = dto;
        }
    }
}
