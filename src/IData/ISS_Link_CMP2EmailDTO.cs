/*
 * Read-write link record. LC2Email_SSL_Id is typed SS_Link_CMP2Email_Recipient, not int like
 * SSL_Id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISS_Link_CMP2EmailDTO
    {
        string LC2Email_CMP_code { get; set; }
        SS_Link_CMP2Email_Recipient LC2Email_SSL_Id { get; set; }
        int LC2Email_SEQ_No { get; set; }
        int LC2Email_Exclude { get; set; }
    }
}
