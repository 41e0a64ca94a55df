/*
 * Internal IEntity wrapper holding an AttgridGetAbsenceTotalDTO; its only constructor creates a
 * new DTO, so data starts non-null until a caller replaces it.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    internal class AttgridGetAbsenceTotal : IEntity<AttgridGetAbsenceTotalDTO>
    {
        #region Constructors

        public AttgridGetAbsenceTotal()
        {
            data = new AttgridGetAbsenceTotalDTO();
        }       
        #endregion Constructors

        public AttgridGetAbsenceTotalDTO data { get; set; }       
    }
}
