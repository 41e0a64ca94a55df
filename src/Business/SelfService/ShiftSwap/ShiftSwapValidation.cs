using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    /// <summary>
    /// Checks the day an employee would work after taking on swapped or covered shifts against one
    /// exception period.
    /// </summary>
    public class ShiftSwapValidation
    {
        /// <summary>
        /// shiftSets is the whole day of clockNo with the new shifts added; their finish times may
        /// already be pushed back by the minimum gap between shifts. With checkClashes set, two
        /// overlapping shifts deny; then the daily hours cap and the acceptance notice are checked.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateShiftCoverSwap(int clockNo, List<ShiftSets> shiftSets, SS_ExceptionPeriods exceptionPeriod, bool checkClashes, out string error)
        {
            error = string.Empty;

            // Day-off rows (no minutes at all) take no time in the day.
            List<ShiftSets> workedShifts = shiftSets.Where(x => x.data.Shift_Minutes > 0 || x.data.Contracted_Minutes > 0).OrderBy(x => x.data.Shift_StartTime).ToList();

            if (workedShifts.Count == 0)
            {
                return exceptionPeriod.IsMaster ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;
            }

            if (checkClashes)
            {
                for (int i = 0; i < workedShifts.Count; i++)
                {
                    for (int j = i + 1; j < workedShifts.Count; j++)
                    {
                        ShiftSets first = workedShifts[i];
                        ShiftSets second = workedShifts[j];

                        if (first.data.Shift_StartTime < second.data.Shift_FinishTime && second.data.Shift_StartTime < first.data.Shift_FinishTime)
                        {
                            error = "Shift " + first.data.Shift_Name + " clashes with shift " + second.data.Shift_Name;
                            if (exceptionPeriod.data.SSE_Minutes_Between_Shifts.HasValue)
                            {
                                error += " (" + exceptionPeriod.data.SSE_Minutes_Between_Shifts.Value + " minutes are needed between shifts)";
                            }
                            error += ".";
                            return exceptionPeriod.IsMaster ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        }
                    }
                }
            }

            return SS_ExceptionPeriodsRepository.Instance.ValidateSwiftSwapAcceptance(clockNo, workedShifts[0].data.ShiftDate, workedShifts, exceptionPeriod, out error);
        }

        /// <summary>
        /// Consecutive working days check. A swap (requestorClockNo set) checks both employees and
        /// tags the message with "##REQ##" or "##ACC##"; a cover (requestorClockNo 0) checks only
        /// the acceptor, and a full name given leads the message.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateShiftCoverSwapForConsDays(string fullName, int requestorClockNo, int acceptorClockNo, System.DateTime shiftDate, SS_ExceptionPeriods exceptionPeriod, out string error)
        {
            SS_ExceptionPeriods.ExceptionRuling ruling;

            if (requestorClockNo != 0)
            {
                ruling = SS_ExceptionPeriodsRepository.Instance.ValidateSwiftSwapAcceptanceForConsDays(requestorClockNo, acceptorClockNo, shiftDate, exceptionPeriod, out error);
            }
            else
            {
                ruling = SS_ExceptionPeriodsRepository.Instance.ValidateSwiftCoverAcceptanceForConsDays(requestorClockNo, acceptorClockNo, shiftDate, exceptionPeriod, out error);
            }

            if (!string.IsNullOrWhiteSpace(error) && !string.IsNullOrWhiteSpace(fullName))
            {
                error = "Validation error for " + fullName + ": " + error;
            }

            return ruling;
        }
    }
}
