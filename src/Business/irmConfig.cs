/*
 * Wraps an irmConfigDTO record keyed by IRM_ItimeCompanyCode. It can be built empty, from a
 * caller's record or by looking up a key. Its save and delete calls go straight to the DTO.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class irmConfig : IEntity<irmConfigDTO>
    {
        public irmConfig()
        {
            data = new irmConfigDTO();
        }

        public irmConfig(irmConfigDTO dto)
        {
            data = dto;
        }

        public irmConfig(string key)
        {
            DataLayer dl = DataLayer.GetDataLayer;
            DataParameter p1 = new DataParameter("key", key, DataParameter.ParamDirection.Input);
            // Looks up the row whose IRM_ItimeCompanyCode matches the key, bound as the @key
            // parameter.
            data = dl.GetObject<irmConfigDTO>(null, null, null, "WHERE IRM_ItimeCompanyCode = @key", null, p1);
        }
        public irmConfigDTO data { get; set; }

        /// <summary>
        /// Empty, so SaveRecord proceeds with no checks on the record.
        /// </summary>
        public void Validate()
        {
        }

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
