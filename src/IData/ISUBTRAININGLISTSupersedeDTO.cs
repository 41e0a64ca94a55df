/*
 * Read-write contract with a single Supersede string.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface ISUBTRAININGLISTSupersedeDTO
    {
        string Supersede { get; set; }
    }
}
