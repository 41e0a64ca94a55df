/*
 * Wraps an AttgridloadDTO as an IEntity, created either around a new DTO or around one supplied by
 * the caller, which is stored as given.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class Attgridload : IEntity<AttgridloadDTO>
    {
        #region Constructors

        public Attgridload()
        {
            data = new AttgridloadDTO();
        }

        public Attgridload(AttgridloadDTO dto)
        {
            data = dto;            
        }
        #endregion Constructors

        public AttgridloadDTO data { get; set; }
    }
}
