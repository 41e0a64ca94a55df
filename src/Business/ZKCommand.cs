using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// The [Required] attributes take effect only where DataAnnotations validation is run, for
    /// example through Validator.TryValidateObject; assigning null raises nothing by itself.
    /// </summary>
    public class ZKCommand
    {
        [Required]
        public string SN { get; set; }
        [Required]
        public string CommandId { get; set; }
        /// <summary>
        /// Defaults to the local time at which the object is created. Being a non-nullable
        /// DateTime, it always satisfies Required.
        /// </summary>
        [Required]
        public DateTime DateTime { get; set; } = DateTime.Now;
        [Required]
        public string Commands { get; set; }
        [Required]
        public string Processed { get; set; }
        /// <summary>
        /// CommandType has no [Required], so it may stay null.
        /// </summary>
        public string CommandType { get; set; }
    }

    /// <summary>
    /// Every field here is a string, so any parsing or formatting is left to the code that fills or
    /// reads the object.
    /// </summary>
    public class ZKCommandUpdateUserInfo
    {
        public string PIN { get; set; }
        public string Name { get; set; }
        public string Passwd { get; set; }
        public string Card { get; set; }
        public string Grp { get; set; }
        public string TZ { get; set; }
        public string Pri { get; set; }
    }

    /// <summary>
    /// Size is a string like every other field, so a length must be converted to text by whoever
    /// fills it.
    /// </summary>
    public class ZKCommandUpdateFingerTemplate
    {
        public string PIN { get; set; }
        public string FID { get; set; }
        public string Size { get; set; }
        public string Valid { get; set; }
        public string TMP { get; set; }
    }

    public class ZKCommandUpdateFaceTemplate
    {
        public string PIN { get; set; }
        public string FID { get; set; }
        public string Valid { get; set; }
        public string Size { get; set; }
        public string Reserved { get; set; }
        public string TMP { get; set; }
    }

    public class ZKCommandUpdateUserPhoto
    {
        public string PIN { get; set; }
        public string Size { get; set; }
        public string Content { get; set; }
    }

    public class ZKCommandUpdateShortMessage
    {
        public string MSG { get; set; }
        public string TAG { get; set; }
        public string UID { get; set; }
        public string MIN { get; set; }
        /// <summary>
        /// StartTime is text, not a DateTime, so its format is set by the code that fills it.
        /// </summary>
        public string StartTime { get; set; }
    }
    public class ZKCommandUpdateDepartment
    {
        public string DID { get; set; }
        public string Name { get; set; }
    }

    public class ZKCommandUpdateWorkCode
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class ZKCommandPINUID
    {
        public string PIN { get; set; }
        public string UID { get; set; }
    }

    public class ZKCommandPIN
    {
        public string PIN { get; set; }
    }

    public class ZKCommandPINFID
    {
        public string PIN { get; set; }
        public string FID { get; set; }
    }

    public class ZKCommandStartTimeEndTime
    {
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }

    /// <summary>
    /// Holds one Key and Value pair; several pairs need several instances.
    /// </summary>
    public class ZKCommandKeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class ZKCommandGetFile
    {
        public string FilePath { get; set; }
    }

    public class ZKCommandSendFile
    {
        public string URL { get; set; }
        public string FilePath { get; set; }
    }

    public class ZKCommandEnrollFinger
    {
        public string PIN { get; set; }
        public string FID { get; set; }
        public string Retry { get; set; }
        public string Overwrite { get; set; }
    }

    public class ZKCommandSystemCommand
    {
        public string SystemCmd { get; set; }
    }

    /// <summary>
    /// Unlike the command classes, this one types the timezone as int and the heartbeat as
    /// DateTime; every other field, including the Allow ones, is a string.
    /// </summary>
    public class ZKSettings
    {
        /// <summary>
        /// Whole minutes only. It is 0 when never set, the same as a zero offset.
        /// </summary>
        public int TER_ZK_TimezoneMinutes { get; set; }
        public string TER_ZK_ATTLogStamp { get; set; }
        public string TER_ZK_OPERLogStamp { get; set; }
        public string TER_ZK_ATTPhotoStamp { get; set; }
        public string TER_ZK_TerminalInfo { get; set; }
        public string TER_ZK_TerminalOptions { get; set; }
        public string TER_ZK_TerminalPushVer { get; set; }
        public string TER_ZK_TerminalLanguage { get; set; }
        public DateTime TER_ZK_Heartbeat { get; set; }
        public string TER_ZK_AllowFinger { get; set; }
        public string TER_ZK_AllowFace { get; set; }
        public string TER_ZK_AllowPhoto { get; set; }
    }
}
