/*
 * Wraps an ExceptionalRecordsDTO_SS as an IEntity for self service; data is a fresh empty DTO or
 * the caller's own one.
 */
using iTimeBusinessLayer.Data.SelfService.Information;

namespace iTimeBusinessLayer.Business.SelfService.Information
{
    public class ExceptionalRecords_SS : IEntity<ExceptionalRecordsDTO_SS>
    {
        public ExceptionalRecordsDTO_SS data { get; set; }

        public ExceptionalRecords_SS()
        {
            data = new ExceptionalRecordsDTO_SS();
        }

        public ExceptionalRecords_SS(ExceptionalRecordsDTO_SS dto)
        {
            data = dto;
        }
    }
}
