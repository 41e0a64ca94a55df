using System;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    /// <summary>
    /// One absence (request or record, by AbsenteeId) that the employee asks to cancel or clear
    /// on RequestDate; CancellationRequestError carries the reason when the rules refuse it.
    /// </summary>
    public class CancellationRequest
    {
        public int AbsenteeId { get; set; }
        public DateTime RequestDate { get; set; }
        public string CancellationRequestError { get; set; }
    }
}
