/*
 * Holds an ICR_GetAggregatesDTO as an IEntity; the parameterless constructor creates a new DTO,
 * and callers read or replace it through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class ICR_GetAggregates : IEntity<ICR_GetAggregatesDTO>
    {
        #region Constructors

        public ICR_GetAggregates()
        {
            data = new ICR_GetAggregatesDTO();
        }
        #endregion Constructors

        public ICR_GetAggregatesDTO data { get; set; }
    }
}
