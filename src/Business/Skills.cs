/*
 * Wraps a SkillsDTO as an entity. The data starts as a new empty DTO, or as the caller's DTO
 * stored without checks, and the class has no methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Skills class
    /// </summary>
	public class Skills : IEntity<SkillsDTO>
    {
        #region Constructors
        public Skills()
        {
            data = new SkillsDTO();
        }
        public Skills(SkillsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SkillsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
