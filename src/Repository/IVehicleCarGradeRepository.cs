/*
 * A car grade name check by int code and a read of all car grades.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IVehicleCarGradeRepository
    {
        bool CheckVehicleCarGradeNameExists(int code, string name);
        List<VehicleCarGrade> GetListAllVehicleCarGrade();
    }
}
