/*
 * Holds one Patrol_Button_ActionDTO in data and nothing else; it is built empty or around a DTO
 * supplied by the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Button_Action class
    /// </summary>
    public class Patrol_Button_Action : IEntity<Patrol_Button_ActionDTO>
    {
        #region Constructors
        /// <summary>
        /// A new empty DTO gives data a value before any field is set.
        /// </summary>
        public Patrol_Button_Action()
        {
            data = new Patrol_Button_ActionDTO();
        }
        public Patrol_Button_Action(Patrol_Button_ActionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_Button_ActionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
