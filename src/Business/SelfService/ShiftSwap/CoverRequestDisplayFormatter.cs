/*
 * Builds view models for an employee's shift cover and swap requests from ShiftCoverRepository
 * rows, using the clock number given to the formatter. Each query returns flat per-shift rows. The
 * methods group them by request ID, take request-level fields from the first row of each group and
 * turn every row into a RequestShiftDisplay. Incoming and personal requests list the employee's
 * own shifts before the other shifts. History entries split shifts into removed and added, and
 * fold the two linked halves of a swap into one entry.
 */
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    /// <summary>
    /// Holds only the clock number, so one instance can serve repeated calls to any of its three
    /// query methods for the same employee.
    /// </summary>
    public class CoverRequestDisplayFormatter
    {
        private int _clockNo;
        public CoverRequestDisplayFormatter(int clockNo)
        {
            _clockNo = clockNo;
        }

        /// <summary>
        /// Returns one IncomingRequestDisplay per request ID. An empty repository result gives an
        /// empty list.
        /// </summary>
        public List<IncomingRequestDisplay> GetEmployeeIncomingRequests()
        {
            List<IncomingRequestDisplay> incomingRequestDisplays = new();

            // Sorting by shift date before grouping matters because GroupBy keeps source order.
            // Groups come out ordered by their earliest shift, and rows inside each group are in
            // date order, so FirstOrDefault picks the request's earliest shift.
            var groupList = ShiftCoverRepository.Instance.GetEmployeeIncomingRequests(_clockNo)
                .Select(x => x.data)
                .OrderBy(x => x.Shift_Date.Ticks)
                .GroupBy(x => x.Request_Id);

            foreach(var group in groupList)
            {
                // Request-level fields are read from this one row only, so any difference between
                // rows of the same request in these fields is ignored.
                var requestDetail = group.FirstOrDefault();
                // ShowCancelAction is true only for the exact status text "Waiting Approval"; any
                // other text or casing leaves it false.
                IncomingRequestDisplay display = new()
                {
                    RequestId = requestDetail.Request_Id,
                    RequesterName = requestDetail.Requester_Name,
                    RequestNote = requestDetail.Request_Note,
                    DateRaised = requestDetail.Date_Raised,
                    TypeOfRequest = requestDetail.Type_Of_Request,
                    HistoryStatus = requestDetail.History_Status,
                    HistoryNote = requestDetail.History_Note,
                    ShowCancelAction = requestDetail.History_Status == "Waiting Approval",
                    ForCoverGroup = requestDetail.For_Cover_Group,
                };

                // Filling two lists and appending them in turn puts the employee's own shifts
                // first and the other shifts after, with each part still in date order. For
                // example, rows on days 1 (other), 2 (own) and 3 (other) display as 2, 1, 3.
                List<RequestShiftDisplay> employeeShifts = new List<RequestShiftDisplay>();
                List<RequestShiftDisplay> groupShifts = new List<RequestShiftDisplay>();

                foreach (var shift in group)
                {
                    RequestShiftDisplay shiftDisplay = new()
                    {
                        IsEmployeeShift = shift.Is_Employee_Shift,
                        ShiftCode = shift.Shift_Code,
                        ShiftName = shift.Shift_Name,
                        ShiftDate = shift.Shift_Date,
                        ShiftStartTime = shift.Shift_Start_Time,
                        ShiftFinishTime = shift.Shift_Finish_Time,
                    };

                    if (shift.Is_Employee_Shift)
                    {
                        employeeShifts.Add(shiftDisplay);
                    }
                    else
                    {
                        groupShifts.Add(shiftDisplay);
                    }
                }

                display.Shifts.AddRange(employeeShifts);
                display.Shifts.AddRange(groupShifts);

                incomingRequestDisplays.Add(display);
            }

            return incomingRequestDisplays;
        }
        /// <summary>
        /// Uses the same grouping and shift ordering as GetEmployeeIncomingRequests, but for
        /// requests this employee raised. It carries target and acceptor details and an out-of-date
        /// flag instead of the cancel and cover-group flags.
        /// </summary>
        public List<PersonalRequestDisplay> GetEmployeePersonalRequests()
        {
            List<PersonalRequestDisplay> personalRequestDisplays = new List<PersonalRequestDisplay>();

            var groupList = ShiftCoverRepository.Instance.GetEmployeePersonalRequests(_clockNo)
                .Select(x => x.data)
                .OrderBy(x => x.Shift_Date.Ticks)
                .GroupBy(x => x.Request_Id);

            foreach (var group in groupList)
            {
                var requestDetail = group.FirstOrDefault();
                PersonalRequestDisplay display = new()
                {
                    RequestId = requestDetail.Request_Id,
                    TargetClockNo = requestDetail.Target_Clock_No,
                    TargetName = requestDetail.Target_Name,
                    RequestNote = requestDetail.Request_Note,
                    DateRaised = requestDetail.Date_Raised,
                    TypeOfRequest = requestDetail.Type_Of_Request,
                    AcceptedByClockNo = requestDetail.Accepted_By_Clock_No,
                    AcceptedByName = requestDetail.Accepted_By_Name,
                    HistoryStatus = requestDetail.History_Status,
                    HistoryNote = requestDetail.History_Note
                };

                List<RequestShiftDisplay> employeeShifts = new List<RequestShiftDisplay>();
                List<RequestShiftDisplay> groupShifts = new List<RequestShiftDisplay>();

                foreach (var shift in group)
                {
                    RequestShiftDisplay shiftDisplay = new()
                    {
                        IsEmployeeShift = shift.Is_Employee_Shift,
                        ShiftCode = shift.Shift_Code,
                        ShiftName = shift.Shift_Name,
                        ShiftDate = shift.Shift_Date,
                        ShiftStartTime = shift.Shift_Start_Time,
                        ShiftFinishTime = shift.Shift_Finish_Time,
                    };

                    if (shift.Is_Employee_Shift)
                    {
                        employeeShifts.Add(shiftDisplay);
                    }
                    else
                    {
                        groupShifts.Add(shiftDisplay);
                    }
                }

                display.Shifts.AddRange(employeeShifts);
                display.Shifts.AddRange(groupShifts);

                // A request is flagged when any of its shifts falls on or before today's UTC date.
                // The flag is only set here, never cleared.
                if(display.Shifts.Any(x => x.ShiftDate <= DateTime.UtcNow.Date))
                {
                    display.OutDatedRequest = true;
                }

                personalRequestDisplays.Add(display);
            }

            return personalRequestDisplays;
        }

        /// <summary>
        /// Returns one HistoryDisplay per request in the repository's history for this clock number
        /// between from and to. The two requests of a linked swap produce a single entry.
        /// </summary>
        public List<HistoryDisplay> GetShiftCoverHistoryForRange(DateTime from, DateTime to)
        {
            List<HistoryDisplay> histories = new List<HistoryDisplay>();

            // Group by the Request ID
            var historyList = ShiftCoverRepository.Instance.GetShiftSwapHistoryForClockNoAndRange(_clockNo, from, to)
                .Select(x => x.data)
                .GroupBy(x => x.RequestID);

            // We keep a list of processed swaps and don't include them twice
            List<int> addedSwapRequests = new List<int>();

            foreach (var request in historyList)
            {
                // We only need the first record to know the general details of the request
                var firstRecord = request.First();

                // We check if the request was already added
                // This is because a swap type can have two requests linked with RequestSwapLink
                if (!addedSwapRequests.Contains(firstRecord.RequestSwapLink))
                {
                    // Only a "Cancelled" status gets the AcceptedBy value appended. The status
                    // then reads as the status text, " on ", the history date in dd/MM/yyyy HH:mm
                    // form, then " by " and the AcceptedBy value.
                    string statusText = (firstRecord.Status.Equals("Cancelled")) ?
                            $" by {firstRecord.AcceptedBy}" : string.Empty;

                    HistoryDisplay history = new HistoryDisplay
                    {
                        RequestID = request.Key,
                        RequestDate = firstRecord.DateRaised,
                        RequesterName = firstRecord.RequestorName,
                        RequestType = firstRecord.Type,
                        RequestTarget = firstRecord.Target,
                        RequestStatus = firstRecord.Status + " on " + firstRecord.HistoryDate.ToString("dd/MM/yyyy HH:mm") + statusText,
                        HistoryDate = firstRecord.HistoryDate,
                        ApprovedBy = firstRecord.ApprovedBy,
                        RequestNotes = firstRecord.RequestNotes,
                        HistoryNotes = firstRecord.HistoryNotes,
                    };

                    // Rows marked OriginalShift are shifts given up and go to ShiftsRemoved; all
                    // other rows are shifts taken on and go to ShiftsAdded.
                    foreach (var record in request)
                    {
                        RequestShiftDisplay shiftDisplay = new()
                        {
                            ShiftDate = record.ShiftDate,
                            ShiftCode = record.WorkingDayCode,
                            ShiftName = record.WorkingDayName,
                            ShiftStartTime = record.ShiftStartTime,
                            ShiftFinishTime = record.ShiftFinishTime,
                            IsEmployeeShift = record.OriginalShift
                        };

                        if (record.OriginalShift)
                        {
                            history.ShiftsRemoved.Add(shiftDisplay);
                        }
                        else
                        {
                            history.ShiftsAdded.Add(shiftDisplay);
                        }
                    }

                    // The check is an exact, case-sensitive match on "Swap". Other types skip the
                    // merging below and are never recorded in addedSwapRequests.
                    var isSwap = history.RequestType.Equals("Swap");

                    if (isSwap)
                    {
                        // Finds the group whose request ID equals this request's RequestSwapLink.
                        // It is null when no loaded row carries that ID, and then only this
                        // request's own shifts are shown.
                        var swapGroup = historyList
                                .FirstOrDefault(x => x.Key == firstRecord.RequestSwapLink);

                        // When the first row is not marked Parent, the requester and target names
                        // are exchanged for display.
                        if (!firstRecord.Parent)
                        {
                            history.RequesterName = firstRecord.Target;
                            history.RequestTarget = firstRecord.RequestorName;
                        }

                        // The linked request's shifts go into the same two lists by the same
                        // OriginalShift rule, so one entry shows both sides of the swap.
                        if (swapGroup != null)
                        {
                            foreach (var record in swapGroup)
                            {
                                RequestShiftDisplay shiftDisplay = new()
                                {
                                    ShiftDate = record.ShiftDate,
                                    ShiftCode = record.WorkingDayCode,
                                    ShiftName = record.WorkingDayName,
                                    ShiftStartTime = record.ShiftStartTime,
                                    ShiftFinishTime = record.ShiftFinishTime,
                                    IsEmployeeShift = record.OriginalShift
                                };

                                if (record.OriginalShift)
                                {
                                    history.ShiftsRemoved.Add(shiftDisplay);
                                }
                                else
                                {
                                    history.ShiftsAdded.Add(shiftDisplay);
                                }
                            }
                        }

                        // Recording this ID makes the linked request skip itself later, because
                        // the check above compares its RequestSwapLink against this list. For
                        // example, request 5 linked to 6 is shown and records 5; then request 6,
                        // linked to 5, is skipped.
                        addedSwapRequests.Add(firstRecord.RequestID);
                    }

                    histories.Add(history);
                }
            }

            return histories;
        }
    }

    /// <summary>
    /// One shift line shared by all three display types. For requests, IsEmployeeShift comes from
    /// Is_Employee_Shift; for history, it comes from OriginalShift.
    /// </summary>
    public class RequestShiftDisplay
    { 
        public bool IsEmployeeShift { get; set; }

        public string? ShiftCode { get; set; }

        public string? ShiftName { get; set; }
        
        public DateTime ShiftDate { get; set; }

        public DateTime ShiftStartTime { get; set; }

        public DateTime ShiftFinishTime { get; set; }
    }

    /// <summary>
    /// View model for a request another employee sent to this one. The constructor creates an empty
    /// Shifts list so the formatter can append to it directly.
    /// </summary>
    public class IncomingRequestDisplay
    {
        public IncomingRequestDisplay()
        {
            Shifts = new List<RequestShiftDisplay>();
        }

        public int RequestId { get; set; }

        public string? RequesterName { get; set; }
        
        public string? RequestNote { get; set; }
        
        public DateTime DateRaised { get; set; }

        public string? TypeOfRequest { get; set; }

        public string? HistoryStatus { get; set; }

        public string? HistoryNote { get; set; }

        public bool ShowCancelAction { get; set; }

        public bool ForCoverGroup { get; set; }

        public List<RequestShiftDisplay> Shifts { get; set; }
    }

    /// <summary>
    /// View model for a request this employee raised. Shifts starts empty and, once filled, lists
    /// the employee's own shifts first.
    /// </summary>
    public class PersonalRequestDisplay
    {
        public PersonalRequestDisplay()
        {
            Shifts = new List<RequestShiftDisplay>();
        }

        public int RequestId { get; set; }
        
        public int TargetClockNo { get; set; }
        
        public string? TargetName { get; set; }
        
        public string? RequestNote { get; set; }
        
        public DateTime DateRaised { get; set; }
        
        public string? TypeOfRequest { get; set; }

        public int AcceptedByClockNo { get; set; }

        public string? AcceptedByName { get; set; }

        public string? HistoryStatus { get; set; }

        public string? HistoryNote { get; set; }

        /// <summary>
        /// Set by GetEmployeePersonalRequests when any shift is on or before the current UTC date,
        /// and left false otherwise.
        /// </summary>
        public bool OutDatedRequest { get; set; }

        public List<RequestShiftDisplay> Shifts { get; set; }
    }
    /// <summary>
    /// History view model. ShiftsRemoved and ShiftsAdded start empty and, for a swap, hold the
    /// shifts of both linked requests.
    /// </summary>
    public class HistoryDisplay
    {
        public HistoryDisplay()
        {
            ShiftsRemoved = new List<RequestShiftDisplay>();
            ShiftsAdded = new List<RequestShiftDisplay>();
        }

        // RequestID
        public int RequestID { get; set; }

        // DateRaised
        public DateTime RequestDate { get; set; }
        
        // RequestorName
        public string? RequesterName { get; set; }

        // Type
        public string? RequestType { get; set; }

        // Target
        public string? RequestTarget { get; set; }

        // Status
        public string? RequestStatus { get; set; }

        // HistoryDate
        public DateTime HistoryDate { get; set; }

        // ApprovedBy
        public string? ApprovedBy { get; set; }

        // RequestNotes
        public string? RequestNotes { get; set; }

        // HistoryNotes
        public string? HistoryNotes { get; set; }

        // Shifts
        public List<RequestShiftDisplay> ShiftsRemoved { get; set; }

        public List<RequestShiftDisplay> ShiftsAdded { get; set; }
    }
}
