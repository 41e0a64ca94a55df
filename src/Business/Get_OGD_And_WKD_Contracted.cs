/*
 * Wraps a Get_OGD_And_WKD_ContractedDTO as an IEntity, created around a new DTO or one supplied by
 * the caller; data is publicly settable, so the held record can be swapped later.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class Get_OGD_And_WKD_Contracted : IEntity<Get_OGD_And_WKD_ContractedDTO>
    {
        #region Constructors

        public Get_OGD_And_WKD_Contracted()
        {
            data = new Get_OGD_And_WKD_ContractedDTO();
        }

        public Get_OGD_And_WKD_Contracted(Get_OGD_And_WKD_ContractedDTO dto)
        {
            data = dto;
        }
        #endregion Constructors

        public Get_OGD_And_WKD_ContractedDTO data { get; set; }
    }
}
