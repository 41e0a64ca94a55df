/*
 * Wraps a Link_STR_SupersessionDTO record as an entity that also implements
 * ILink_STR_Supersession, with data as its only member.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_STR_Supersession class
    /// </summary>
    public class Link_STR_Supersession : IEntity<Link_STR_SupersessionDTO>, ILink_STR_Supersession
    {
        #region Constructors
        public Link_STR_Supersession()
        {
            // A fresh DTO is created here, so data is set from construction onward.
            data = new Link_STR_SupersessionDTO();
        }
        public Link_STR_Supersession(Link_STR_SupersessionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_STR_SupersessionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
