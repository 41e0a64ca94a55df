/*
 * Read-write contract for a string PTY_Code with a description.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IPosition_TypeDTO
    {
        string PTY_Code { get; set; }
        string PTY_Description { get; set; }
    }

}
