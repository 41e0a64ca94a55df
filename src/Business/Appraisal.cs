/*
 * Holds one appraisal DTO in data, created empty or around a given DTO, without loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Appraisal class
    /// </summary>
	public class Appraisal : IEntity<AppraisalDTO>
    {
        #region Constructors
        public Appraisal()
        {
            data = new AppraisalDTO();
        }
        public Appraisal(AppraisalDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AppraisalDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
