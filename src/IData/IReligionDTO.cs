/*
 * Read-write contract for an int REL_Id with a description.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IReligionDTO
    {
        string REL_Description { get; set; }
        int REL_Id { get; set; }
    }

}
