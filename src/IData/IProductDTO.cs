/*
 * Read-write contract with an int id, a name and a non-nullable char archive flag.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IProductDTO
    {
        int PRO_Id { get; set; }
        string PRO_Name { get; set; }
        char PRO_Archived { get; set; }
    }
}
