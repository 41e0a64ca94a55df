/*
 * Read-write contract with an int code, a name and an int SKL code.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface ISUBSKILLSDTO
    {
        int SSK_Code { get; set; }
        string SSK_Name { get; set; }
        int SSK_SKL_Code { get; set; }
    }
}
