/*
 * Declares a name check by code and name, plus reads of all RiskAssessmentList rows or of those
 * for a company code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IRiskAssessmentListRepository
    {
        bool CheckRiskAssessmentListNameExists(int code, string name);
        List<RiskAssessmentList> GetListAllRiskAssessmentList();
        List<RiskAssessmentList> GetListRiskAssessmentListForCompany(string code);
    }
}
