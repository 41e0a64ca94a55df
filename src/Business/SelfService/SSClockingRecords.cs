/*
 * Wraps an SSClockingRecordsDTO as an IEntity; data is a new empty DTO or the one passed to the
 * constructor.
 */
using iTimeBusinessLayer.Data.SelfService;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class SSClockingRecords : IEntity<SSClockingRecordsDTO>
    {
        public SSClockingRecordsDTO data { get; set; }

        public SSClockingRecords()
        {
            data = new SSClockingRecordsDTO();
        }

        public SSClockingRecords(SSClockingRecordsDTO dto)
        {
            data = dto;
        }
    }
}
