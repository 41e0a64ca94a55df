/*
 * Wraps a Note_TypeDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Note_Type class
    /// </summary>
    public class Note_Type : IEntity<Note_TypeDTO>
    {
        #region Constructors
        public Note_Type()
        {
            data = new Note_TypeDTO();
        }
        public Note_Type(Note_TypeDTO dto)
        {
            // The DTO is stored unchecked, so a null argument leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Note_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
