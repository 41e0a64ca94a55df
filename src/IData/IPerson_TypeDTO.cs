/*
 * Read-write contract for an int PET_Id with a description.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IPerson_TypeDTO
    {
        int PET_Id { get; set; }
        string PET_Description { get; set; }
    }

}
