/*
 * Declares a string code and name plus ten terminal code slots, TEG_TER_Code21 to TEG_TER_Code30,
 * all strings that may be null.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITerminalGroupsDTO
    {
        string TEG_Code { get; set; }
        string TEG_Name { get; set; }
        /// <summary>
        /// Code that walks these slots by number must run from 21 to 30, not from 1.
        /// </summary>
        string TEG_TER_Code21 { get; set; }
        string TEG_TER_Code22 { get; set; }
        string TEG_TER_Code23 { get; set; }
        string TEG_TER_Code24 { get; set; }
        string TEG_TER_Code25 { get; set; }
        string TEG_TER_Code26 { get; set; }
        string TEG_TER_Code27 { get; set; }
        string TEG_TER_Code28 { get; set; }
        string TEG_TER_Code29 { get; set; }
        string TEG_TER_Code30 { get; set; }

    }
}
