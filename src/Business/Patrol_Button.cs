/*
 * Wraps one Patrol_ButtonDTO in data; a caller may start empty, hand over a DTO it already holds,
 * or load a record by its code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Button class
    /// </summary>
    public class Patrol_Button : IEntity<Patrol_ButtonDTO>
    {
        #region Constructors
        public Patrol_Button()
        {
            data = new Patrol_ButtonDTO();
        }
        public Patrol_Button(Patrol_ButtonDTO dto)
        {
            data = dto;
        }
        public Patrol_Button(string code)
        {
            // The code is passed unchanged to GetObject as the lookup key.
            data = DataLayer.GetDataLayer.GetObject<Patrol_ButtonDTO>(code);
        }
        #endregion
        #region Properties
        public Patrol_ButtonDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
