/*
 * Holds one DTO linking access profiles, access levels, zones and terminals in data. It is built
 * empty or around a given DTO, and has no loading or saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Access_Profiles_Access_Levels_Zones_Terminals class
    /// </summary>
	public class Access_Profiles_Access_Levels_Zones_Terminals : IEntity<Access_Profiles_Access_Levels_Zones_TerminalsDTO>
    {
        #region Constructors
        public Access_Profiles_Access_Levels_Zones_Terminals()
        {
            data = new Access_Profiles_Access_Levels_Zones_TerminalsDTO();
        }
        public Access_Profiles_Access_Levels_Zones_Terminals(Access_Profiles_Access_Levels_Zones_TerminalsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Access_Profiles_Access_Levels_Zones_TerminalsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
