using iTimeBusinessLayer.Data.SelfService;
using welrobex.Common.Data;
using System;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class Session : IEntity<SessionDTO>
    {
        public SessionDTO data { get; set; }

        public Session()
        {
            data = new SessionDTO();
        }

        public Session(SessionDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// A new open session of the employee (the DTO sets start, token and last communication).
        /// </summary>
        public Session(int clockNumber)
        {
            data = new SessionDTO();
            data.SSS_EmployeeClockNumber = clockNumber;
        }

        public void SaveRecord()
        {
            data.Save();
        }

        /// <summary>
        /// Closes the session now (UTC, as the other session times) with the reason.
        /// </summary>
        public void End(string reason)
        {
            data.SSS_End = DateTime.UtcNow;
            data.SSS_ExpirationReason = reason;
            SaveRecord();
        }
    }
}
