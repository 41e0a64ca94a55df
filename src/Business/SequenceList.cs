/*
 * Wraps a SequenceListDTO as an entity whose only state is the data property: the parameterless
 * constructor starts from a new empty DTO, and the other adopts the caller's DTO as given.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SequenceList class
    /// </summary>
    public class SequenceList : IEntity<SequenceListDTO>
    {
        #region Constructors
        public SequenceList()
        {
            data = new SequenceListDTO();
        }
        public SequenceList(SequenceListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SequenceListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
