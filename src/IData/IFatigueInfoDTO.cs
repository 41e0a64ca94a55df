/*
 * Declares a fatigue detail row as settable properties, so implementers can be filled and read by
 * name. The decimal measures may be null, and so may the airport, duty type and sector strings.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IFatigueInfoDTO
    {
        /// <summary>
        /// Fatigue management detail row, keyed by FMI_PSE_ID and FMI_SEQ_ID together.
        /// </summary>
        int FMI_PSE_ID { get; set; }
        int FMI_SEQ_ID { get; set; }
        decimal? FMI_FLA_Minutes { get; set; }
        decimal? FMI_DescentLength { get; set; }
        decimal? FMI_DescentAltitude { get; set; }
        string FMI_DepartureAirport { get; set; }
        string FMI_ArrivalAirport { get; set; }
        string FMI_DutyTypeCode { get; set; }
        string FMI_DutyTypeDescription { get; set; }
        string FMI_SectorCode { get; set; }
        string FMI_SectorDescription { get; set; }
    }
}
