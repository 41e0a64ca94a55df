/*
 * Holds one Patrol_Link_Action2ButtonDTO in data, the entity's whole state; the type adds no
 * methods, only an empty constructor and one that wraps a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Link_Action2Button class
    /// </summary>
    public class Patrol_Link_Action2Button : IEntity<Patrol_Link_Action2ButtonDTO>
    {
        #region Constructors
        public Patrol_Link_Action2Button()
        {
            data = new Patrol_Link_Action2ButtonDTO();
        }
        /// <summary>
        /// Stores the DTO as given; null is not rejected.
        /// </summary>
        public Patrol_Link_Action2Button(Patrol_Link_Action2ButtonDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_Link_Action2ButtonDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
