/*
 * Wraps a MedicalsDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Medicals class
    /// </summary>
    public class Medicals : IEntity<MedicalsDTO>
    {
        #region Constructors
        public Medicals()
        {
            // A fresh DTO is created here, so data is set from construction onward.
            data = new MedicalsDTO();
        }
        public Medicals(MedicalsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public MedicalsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
