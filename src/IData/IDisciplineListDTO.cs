/*
 * Has the same code-and-name shape: integer DIL_Code plus string DIL_Name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDisciplineListDTO
    {
        int DIL_Code { get; set; }
        string DIL_Name { get; set; }
    }
}
