/*
 * Wraps one FireGroup_DefDTO record as a business entity and gives access to it through the data
 * property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_Def class
    /// </summary>
	public class FireGroup_Def : IEntity<FireGroup_DefDTO>
    {
        #region Constructors
        public FireGroup_Def()
        {
            // Starting from a new empty DTO means data is set before anyone reads it.
            data = new FireGroup_DefDTO();
        }
        public FireGroup_Def(FireGroup_DefDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public FireGroup_DefDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
