/*
 * Declares DLD_ID, a DLT_FK_ID whose name points at dlt_id, and a DLD_TER_Code string.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDownloadTimes_DetailDTO
    {
        int DLD_ID { get; set; }
        int DLT_FK_ID { get; set; }
        string DLD_TER_Code { get; set; }
    }
}
