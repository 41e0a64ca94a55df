/*
 * Holds an AttgridisHalfPaySickDTO as an IEntity; the only constructor creates a new DTO, and
 * callers read or swap it through data.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class AttgridisHalfPaySick : IEntity<AttgridisHalfPaySickDTO>
    {
        #region Constructors

        public AttgridisHalfPaySick()
        {
            data = new AttgridisHalfPaySickDTO();
        }
        #endregion Constructors

        public AttgridisHalfPaySickDTO data { get; set; }
    }
}
