/*
 * Minimal IEntity wrapper that holds a CountDTO, created in the parameterless constructor and
 * replaceable through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class Count : IEntity<CountDTO>
    {
        #region Constructors

        public Count()
        {
            data = new CountDTO();
        }
        #endregion Constructors

        public CountDTO data { get; set; }        
    }
}
