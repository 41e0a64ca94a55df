/*
 * Wraps an OvertimeDailyDTO_SS as an IEntity. It holds a fresh or given DTO, and SaveRecord stores
 * it through the DTO without checking the result.
 */
using iTimeBusinessLayer.Data.SelfService.Information;

namespace iTimeBusinessLayer.Business.SelfService.Information
{
    public class OvertimeDaily_SS : IEntity<OvertimeDailyDTO_SS>
    {
        public OvertimeDailyDTO_SS data { get; set; }

        public OvertimeDaily_SS()
        {
            data = new OvertimeDailyDTO_SS();
        }

        public OvertimeDaily_SS(OvertimeDailyDTO_SS dto)
        {
            data = dto;
        }

        public void SaveRecord()
        {
            data.Save();
        }
    }
}
