/*
 * Represents an SS_Session row and stamps each new instance in its constructor. The start and
 * last-communication times get the current UTC time, a new GUID string becomes the token, and the
 * end stays null. SSS_Id is not set there.
 */
using welrobex.Common.Data;
using System;

namespace iTimeBusinessLayer.Data.SelfService;

[DataAttributes.TableMapping("SS_Session")]
[Entity(typeof(Business.SelfService.Session))]
public class SessionDTO : BaseObject<SessionDTO>, IData.SelfService.ISessionDTO
{
    public SessionDTO()
        : base()
    {
        // Each time comes from its own DateTime.UtcNow read, so the two values can differ
        // slightly.
        SSS_Start = DateTime.UtcNow;
        SSS_LastCommunication = DateTime.UtcNow;
        // Guid.ToString() with no format gives the 36-character hyphenated form.
        SSS_Token = Guid.NewGuid().ToString();
        // The property is nullable, so an open session keeps a null end rather than
        // DateTime.MinValue.
        SSS_End = null;
    }

    #region TableUniqueKeys
    /// <summary>
    /// Passes false to DataMapping and stays 0 after construction.
    /// </summary>
    [DataAttributes.TableUniqueKey]
    [DataAttributes.DataMapping("SSS_Id", false)]
    public int SSS_Id { get; set; }
    #endregion

    #region Data Column Mappings
    [DataAttributes.DataMapping("SSS_EmployeeClockNumber", true)]
    public int SSS_EmployeeClockNumber { get; set; }

    [DataAttributes.DataMapping("SSS_Token", true)]
    public string SSS_Token { get; set; }

    [DataAttributes.DataMapping("SSS_Start", true)]
    public DateTime SSS_Start { get; set; }

    [DataAttributes.DataMapping("SSS_LastCommunication", true)]
    public DateTime SSS_LastCommunication { get; set; }

    [DataAttributes.DataMapping("SSS_End", true)]
    public DateTime? SSS_End { get; set; }

    [DataAttributes.DataMapping("SSS_ExpirationReason", true)]
    public string SSS_ExpirationReason { get; set; }
    #endregion
}
