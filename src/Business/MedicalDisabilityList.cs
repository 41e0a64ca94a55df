/*
 * Wraps a MedicalDisabilityListDTO record as an entity, created either empty or around a DTO the
 * caller supplies.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// MedicalDisabilityList class
    /// </summary>
    public class MedicalDisabilityList : IEntity<MedicalDisabilityListDTO>
    {
        #region Constructors
        public MedicalDisabilityList()
        {
            data = new MedicalDisabilityListDTO();
        }
        public MedicalDisabilityList(MedicalDisabilityListDTO dto)
        {
            // The given DTO is stored with no null check, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public MedicalDisabilityListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
