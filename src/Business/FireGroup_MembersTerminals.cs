/*
 * Wraps a FireGroup_MembersTerminalsDTO record as an entity whose only member is the data
 * property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_MembersTerminals class
    /// </summary>
	public class FireGroup_MembersTerminals : IEntity<FireGroup_MembersTerminalsDTO>
    {
        #region Constructors
        public FireGroup_MembersTerminals()
        {
            // A fresh DTO is created here, so a newly built entity has data set even before any
            // fields are filled.
            data = new FireGroup_MembersTerminalsDTO();
        }
        public FireGroup_MembersTerminals(FireGroup_MembersTerminalsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public FireGroup_MembersTerminalsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
