/*
 * Wraps an AttgridgetDataDTO as an IEntity; the parameterless constructor creates a new DTO so
 * data is set until a caller replaces it.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class AttgridgetData : IEntity<AttgridgetDataDTO>
    {
        #region Constructors

        public AttgridgetData()
        {
            data = new AttgridgetDataDTO();
        }
        #endregion Constructors

        public AttgridgetDataDTO data { get; set; }
    }
}
