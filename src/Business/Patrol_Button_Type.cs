/*
 * Keeps one Patrol_Button_TypeDTO as data, created empty or taken from the caller; the public
 * setter also lets callers swap it later.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Button_Type class
    /// </summary>
    public class Patrol_Button_Type : IEntity<Patrol_Button_TypeDTO>
    {
        #region Constructors
        public Patrol_Button_Type()
        {
            data = new Patrol_Button_TypeDTO();
        }
        /// <summary>
        /// The given DTO is stored as it is, with no null check.
        /// </summary>
        public Patrol_Button_Type(Patrol_Button_TypeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_Button_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
