/*
 * Wraps one SS_Link_CMP2EmailDTO in data, made empty, from a given DTO, or loaded by company code
 * and e-mail list id.
 */
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_Link_CMP2Email : IEntity<SS_Link_CMP2EmailDTO>
    {
        public SS_Link_CMP2EmailDTO data { get; set; }

        public SS_Link_CMP2Email()
        {
            data = new SS_Link_CMP2EmailDTO();
        }

        public SS_Link_CMP2Email(SS_Link_CMP2EmailDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// Loads the link of the company to the e-mail list entry given.
        /// </summary>
        public SS_Link_CMP2Email(string companyCode, int emailListId)
        {
            // The two values are bound as the named parameters @companyCode and @emailListId
            // instead of being written into the WHERE text.
            data = DataLayer.GetDataLayer.GetObject<SS_Link_CMP2EmailDTO>(customSQLString: "WHERE LC2Email_CMP_code = @companyCode AND LC2Email_SSL_Id = @emailListId",
                parameters: new DataParameter[] { new DataParameter("companyCode", companyCode), new DataParameter("emailListId", emailListId) });
        }
    }
}
