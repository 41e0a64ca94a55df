/*
 * Keeps one Position_TypeDTO in data, built empty or from a caller's DTO; it defines no
 * load-by-code constructor and no save method.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Position_Type class
    /// </summary>
    public class Position_Type : IEntity<Position_TypeDTO>
    {
        #region Constructors
        public Position_Type()
        {
            data = new Position_TypeDTO();
        }
        public Position_Type(Position_TypeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Position_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
