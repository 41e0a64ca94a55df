/*
 * Holds one SequencesDTO in the data property, either as a new empty DTO or as the caller's own
 * DTO, with no loading, saving or checks of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Sequences class
    /// </summary>
    public class Sequences : IEntity<SequencesDTO>
    {
        #region Constructors
        public Sequences()
        {
            data = new SequencesDTO();
        }
        public Sequences(SequencesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SequencesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
