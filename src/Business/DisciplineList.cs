/*
 * Wraps one DisciplineListDTO record, created as a fresh empty DTO or around one the caller
 * already has.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DisciplineList class
    /// </summary>
	public class DisciplineList : IEntity<DisciplineListDTO>
    {
        #region Constructors
        public DisciplineList()
        {
            data = new DisciplineListDTO();
        }
        /// <summary>
        /// Uses the supplied DTO with no check.
        /// </summary>
        public DisciplineList(DisciplineListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DisciplineListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
