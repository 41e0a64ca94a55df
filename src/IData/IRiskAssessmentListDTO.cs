/*
 * Read-write contract. RAL_Code is an int, not a string.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IRiskAssessmentListDTO
    {
        int RAL_Code { get; set; }
        string RAL_Name { get; set; }
    }

}
