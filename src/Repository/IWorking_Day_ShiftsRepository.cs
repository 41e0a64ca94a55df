/*
 * Working day shift adds, deletes and duplication by rota code and number, plus a shift count.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorking_Day_ShiftsRepository
    {
        /// <summary>
        /// delete defaults to true when left out, and the before and after times are nullable.
        /// </summary>
        void AddWorking_Day_ShiftsForRotaAndNumber(string rotaCode, int number, string newShift, int newSequence, DateTime? newBefore, DateTime? newAfter, bool delete = true);
        void DeleteWorking_Day_ShiftsForRota(string rotaCode);
        void DeleteWorking_Day_ShiftsForRotaAndNumber(string rotaCode, int number);
        void DuplicateWorking_Day_ShiftsForRota(string rotaCode, string newRotaCode);
        int GetShiftCount(string rotaCode, int number);
    }
}
