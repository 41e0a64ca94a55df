/*
 * IEntity wrapper holding a Group_Cover_TotalsDTO; the only constructor creates a new DTO, which
 * callers read or replace through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class Group_Cover_Totals : IEntity<Group_Cover_TotalsDTO>
    {
        #region Constructors

        public Group_Cover_Totals()
        {
            data = new Group_Cover_TotalsDTO();
        }
        #endregion Constructors

        public Group_Cover_TotalsDTO data { get; set; }        
    }
}
