/*
 * Rota day upkeep by rota code: counting, blank creation, deletion, renaming, reads by date range
 * or in full, and bulk updates. It also covers cell colour lookups that return System.Drawing
 * colours.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingRotaDaysRepository
    {
        int CountDeleteWorkingRotaDaysForRota(string rotaCode);
        void CreateBlankWorkingAllRotaDays(string rotaCode);
        void DeleteWorkingRotaDaysForAllRota(string rotaCode);
        List<WorkingRotaDays> ForCodeBetweenDates(string RotaCode, DateTime StartDate, DateTime FinishDate);
        /// <summary>
        /// Returns an int and hands back two colours through out parameters, which every normal
        /// return must assign.
        /// </summary>
        int GetGridCellTeleranceColor(bool tolerance, string start, string finish, string before, string after, out Color beforeColor, out Color afterColor);
        List<WorkingRotaDays> GetWorkingRotaDaysListForRota(string RotaCode);
        void UpdateWorkingRotaDaysChangeRotaCode(string oldRotaCode, string newRotaCode);
        /// <summary>
        /// Takes four lists plus single values. The tolerance list entries, newAssignment and
        /// newNextDayBegins are all nullable.
        /// </summary>
        void UpdateWorkingRotaDaysShiftAndOvertimeAndAssignmentAndNextDayForAllRotaAndNumber(string rotaCode, List<int> numbers, List<string> newShifts, List<DateTime?> newToleranceBefore, List<DateTime?> newToleranceAfter, string newOvertime, char? newAssignment, DateTime? newNextDayBegins);
        void UpdateWorkingRotaDaysShiftAndOvertimeForAllRotaAndNumber(string rotaCode, List<int> numbers, string newShift, string newOvertime);
        /// <summary>
        /// This returns nothing, so both colours come back only through the out parameters.
        /// </summary>
        void GetRotationCellColour(string rotCode, int number, string contracted, out Color backColor, out Color foreColor);
    }
}
