/*
 * Holds one DisciplineDTO record, starting blank or from a DTO supplied by the caller; this class
 * has no loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Discipline class
    /// </summary>
	public class Discipline : IEntity<DisciplineDTO>
    {
        #region Constructors
        public Discipline()
        {
            data = new DisciplineDTO();
        }
        public Discipline(DisciplineDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Public and settable, so the record can be replaced.
        /// </summary>
        public DisciplineDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
