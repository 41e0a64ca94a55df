/*
 * Contract for exception period rules in self-service. It lists and fetches periods by rule set,
 * type or date range, including single master entries, and judges shift swap and cover requests
 * against them. Each validation call returns an ExceptionRuling and sends text back through an out
 * message parameter. MakeDecision reduces two rulings to one, so callers can merge the results of
 * separate checks.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService
{
    public interface ISS_ExceptionPeriodsRepository
    {
        List<SS_ExceptionPeriods> All();
        /// <summary>
        /// Existence check, returned as a bool, for a combination of id, rule set and type.
        /// </summary>
        bool CheckSS_ExceptionPeriodsGlobalHolidayAndTypeExists(int id, int ruleSet, string type);
        /// <summary>
        /// Maps a raw int to the nested ExceptionRuling type of SS_ExceptionPeriods.
        /// </summary>
        SS_ExceptionPeriods.ExceptionRuling ConvertToRuling(int val);
        /// <summary>
        /// Date-range fetch that is narrowed further by a periodType string.
        /// </summary>
        List<SS_ExceptionPeriods> GetExceptionsForRange(int ruleCode, DateTime fromDate, DateTime toDate, string periodType);
        /// <summary>
        /// Takes the same rule code and range as GetExceptionsForRange but has no periodType
        /// argument.
        /// </summary>
        List<SS_ExceptionPeriods> GetHSAExceptionForRangeORMasterFallback(int ruleCode, DateTime fromDate, DateTime toDate);



        List<SS_ExceptionPeriods> GetListAllSS_ExceptionPeriodsForRuleSet(int ruleSet);

        /// <summary>
        /// Returns a list for a rule set and type, while the master lookup below returns a single
        /// object.
        /// </summary>
        List<SS_ExceptionPeriods> GetListNonMasterSS_ExceptionPeriodsForRuleSetAndType(int ruleSet, string type);

        /// <summary>
        /// Returns one period for a rule code, not a list.
        /// </summary>
        SS_ExceptionPeriods GetMasterHSAException(int ruleCode);
        SS_ExceptionPeriods GetMasterSS_ExceptionPeriodsForRuleSetAndType(int ruleSet, string type);

        /// <summary>
        /// Returns the exceptions for a rule code on one shift date.
        /// </summary>
        List<SS_ExceptionPeriods> GetShiftSwapExceptions(int ruleCode, DateTime shiftdate);        
        
        /// <summary>
        /// Takes two rulings and returns one combined ruling.
        /// </summary>
        SS_ExceptionPeriods.ExceptionRuling MakeDecision
            (
                SS_ExceptionPeriods.ExceptionRuling rulingA,
                SS_ExceptionPeriods.ExceptionRuling rulingB
            );
        /// <summary>
        /// recheck defaults to false. The call takes the requester's clock number and date, the
        /// period to test, the target working days, the chosen shift and the acceptor shifts.
        /// </summary>
        SS_ExceptionPeriods.ExceptionRuling ValidateShiftSwapRequest
            (
                int clockNo,
                DateTime shiftDate,
                SS_ExceptionPeriods exception,
                out string message,
                List<iTimeBusinessLayer.Business.WorkingDays> targetShift,
                iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift choosenShift,
                List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift> acceptorShift,
                bool recheck=false
            );

        /// <summary>
        /// Takes a rule code where the call above takes a single period, so it can judge against
        /// more than one exception.
        /// </summary>
        SS_ExceptionPeriods.ExceptionRuling ValidateShiftSwapRequestExceptions
            (
                int clockNo,
                int ruleCode,
                DateTime shiftDate,
                out string message,
                List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift> targetShift,
                iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift choosenShift
            );

        /// <summary>
        /// Acceptance check that takes shift sets instead of target shifts.
        /// </summary>
        SS_ExceptionPeriods.ExceptionRuling ValidateSwiftSwapAcceptance
            (
                int clockNo,
                DateTime shiftDate,
                List<iTimeBusinessLayer.Business.SelfService.Rotas.ShiftSets> shftset,
                SS_ExceptionPeriods exceptionPeriod,
                out string message
            );

        //CONSEC WORKING DAY CHECKS FOR SWAPS
        SS_ExceptionPeriods.ExceptionRuling ValidateSwiftSwapAcceptanceForConsDays
            (
                int RequesterclockNo,
                int AccepterclockNo,
                DateTime shiftDate,
                SS_ExceptionPeriods exceptionPeriod,
                out string message
            );

        /// <summary>
        /// Cover version of the consecutive-day swap check above, with the same requester,
        /// accepter, date, period and message arguments.
        /// </summary>
        SS_ExceptionPeriods.ExceptionRuling ValidateSwiftCoverAcceptanceForConsDays
            (
                int RequesterclockNo,
                int AccepterclockNo,
                DateTime shiftDate,
                SS_ExceptionPeriods exceptionPeriod,
                out string message
            );
    }



}
