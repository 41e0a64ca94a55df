/*
 * Wraps a Link_CMP2WPDDTO record as an entity, reached through its single data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2WPD class
    /// </summary>
    public class Link_CMP2WPD : IEntity<Link_CMP2WPDDTO>
    {
        #region Constructors
        public Link_CMP2WPD()
        {
            data = new Link_CMP2WPDDTO();
        }
        public Link_CMP2WPD(Link_CMP2WPDDTO dto)
        {
            // The argument is stored as given, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2WPDDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
