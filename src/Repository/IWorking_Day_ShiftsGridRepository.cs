/*
 * One grid read of working day shifts for a rota code and number.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorking_Day_ShiftsGridRepository
    {
        List<Working_Day_ShiftsGrid> GetListWorking_Day_ShiftsGridForRotaCodeAndNumber(string rotaCode, int number);
    }
}
