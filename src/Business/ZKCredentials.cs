/*
 * Wraps a ZKCredentialsDTO that is new or passed in, with save and delete passed through to the
 * DTO.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class ZKCredentials : IEntity<ZKCredentialsDTO>
    {
        public ZKCredentialsDTO data { get; set; }

        public ZKCredentials()
        {
            data = new ZKCredentialsDTO();
        }

        public ZKCredentials(ZKCredentialsDTO dto)
        {
            data = dto;
        }


        /// <summary>
        /// Unlike the other entities, this save does not check for an assigned key afterwards, so a
        /// failed save raises no error here.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
