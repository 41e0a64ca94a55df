/*
 * Wraps a RiskAssessmentDTO so one record can be created, loaded by id, saved or deleted; the DTO
 * does the storage itself.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class RiskAssessment : IEntity<RiskAssessmentDTO>
    {
        public RiskAssessmentDTO data { get; set; }

        public RiskAssessment()
        {
            data = new RiskAssessmentDTO();
        }

        /// <summary>
        /// The unused bool only separates this clock-number overload from RiskAssessment(int id).
        /// </summary>
        public RiskAssessment(int clockNo, bool x)
        {
            data = new RiskAssessmentDTO(clockNo);
        }

        public RiskAssessment(RiskAssessmentDTO dto)
        {
            data = dto;
        }

        public RiskAssessment(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<RiskAssessmentDTO>(id);
        }

        public void SaveRecord()
        {
            data.Save();
            // A RIS_Id that is not above zero after Save is reported as a failed save.
            if (data.RIS_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
