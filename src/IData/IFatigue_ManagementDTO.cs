namespace iTimeBusinessLayer.IData
{
    public interface IFatigue_ManagementDTO
    {
        /// <summary>
        /// Fatigue figures of one runsheet; a null measure was not recorded.
        /// </summary>
        string Fat_PRunsheet_Code { get; set; }
        decimal? Fat_Hours_Worked { get; set; }
        decimal? Fat_Rest_Breaks { get; set; }
        decimal? Fat_Sleep_In_Hour { get; set; }
        decimal? Fat_Sleep_In_Travel { get; set; }
        decimal? Fat_Rest_Hours { get; set; }
    }
}
