/*
 * Holds one RiskAssessmentListDTO in data, the entity's whole state, either fresh and empty or the
 * DTO handed in; there is no lookup by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// RiskAssessmentList class
    /// </summary>
    public class RiskAssessmentList : IEntity<RiskAssessmentListDTO>
    {
        #region Constructors
        public RiskAssessmentList()
        {
            data = new RiskAssessmentListDTO();
        }
        public RiskAssessmentList(RiskAssessmentListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public RiskAssessmentListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
