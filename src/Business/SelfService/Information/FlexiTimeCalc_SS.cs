namespace iTimeBusinessLayer.Business.SelfService.Information
{
    /// <summary>
    /// A flexitime summary row for self service, the times already formatted for display (e.g. "07:30").
    /// </summary>
    public class FlexiTimeCalc_SS
    {
        public string Scheduled { get; set; }
        public string Worked { get; set; }
        public string Adjust { get; set; }
        public string Balance { get; set; }
        public bool IsCurrent { get; set; }
    }
}
