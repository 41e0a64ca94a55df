/*
 * Read-write row of two description strings and an int SlotCount. It carries no ids.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IPositionsTypePatternSlotsGridDTO
    {
        string CCP_Description { get; set; }
        string PTY_Description { get; set; }
        int SlotCount { get; set; }
    }
}
