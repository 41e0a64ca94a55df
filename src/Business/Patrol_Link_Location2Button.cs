/*
 * Wraps one Patrol_Link_Location2ButtonDTO in data; callers build it empty or around an existing
 * DTO and reach every field through data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Link_Location2Button class
    /// </summary>
    public class Patrol_Link_Location2Button : IEntity<Patrol_Link_Location2ButtonDTO>
    {
        #region Constructors
        public Patrol_Link_Location2Button()
        {
            data = new Patrol_Link_Location2ButtonDTO();
        }
        /// <summary>
        /// No check on the argument, so a null dto leaves data null.
        /// </summary>
        public Patrol_Link_Location2Button(Patrol_Link_Location2ButtonDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_Link_Location2ButtonDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
