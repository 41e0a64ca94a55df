/*
 * Wraps a Link_EIG2EXIDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_EIG2EXI class
    /// </summary>
    public class Link_EIG2EXI : IEntity<Link_EIG2EXIDTO>
    {
        #region Constructors
        public Link_EIG2EXI()
        {
            data = new Link_EIG2EXIDTO();
        }
        public Link_EIG2EXI(Link_EIG2EXIDTO dto)
        {
            // No null check is made on the argument, so a null DTO leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_EIG2EXIDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
