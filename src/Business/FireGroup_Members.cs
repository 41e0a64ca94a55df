/*
 * Wraps a FireGroup_MembersDTO record as an entity, built either empty or around a DTO the caller
 * passes in.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_Members class
    /// </summary>
	public class FireGroup_Members : IEntity<FireGroup_MembersDTO>
    {
        #region Constructors
        public FireGroup_Members()
        {
            data = new FireGroup_MembersDTO();
        }
        public FireGroup_Members(FireGroup_MembersDTO dto)
        {
            // The DTO is stored as given with no null check, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public FireGroup_MembersDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
