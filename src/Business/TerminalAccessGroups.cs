/*
 * Exposes a TerminalAccessGroupsDTO through data. The parameterless constructor creates an empty
 * DTO, and the other adopts the given one unchanged, so a null argument leaves data null.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalAccessGroups class
    /// </summary>
	public class TerminalAccessGroups : IEntity<TerminalAccessGroupsDTO>
    {
        #region Constructors
        public TerminalAccessGroups()
        {
            data = new TerminalAccessGroupsDTO();
        }
        public TerminalAccessGroups(TerminalAccessGroupsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TerminalAccessGroupsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
