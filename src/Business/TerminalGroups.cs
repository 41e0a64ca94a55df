/*
 * Wraps a TerminalGroupsDTO in data. The DTO is either created empty or taken as given from the
 * caller, and the class defines nothing beyond construction.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalGroups class
    /// </summary>
	public class TerminalGroups : IEntity<TerminalGroupsDTO>
    {
        #region Constructors
        public TerminalGroups()
        {
            data = new TerminalGroupsDTO();
        }
        public TerminalGroups(TerminalGroupsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TerminalGroupsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
