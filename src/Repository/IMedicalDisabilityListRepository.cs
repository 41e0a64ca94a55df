/*
 * Declares the links from a medical code to disability codes: add one int pair, delete all for a
 * medical code, or list them.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IMedicalDisabilityListRepository
    {
        void AddMedicalDisabilityList(int medicalCode, int disabilityCode);
        void DeleteMedicalDisabilityListByMedicalCode(int code);
        List<MedicalDisabilityList> GetListMedicalDisabilityListByMedicalCode(int code);
    }
}
