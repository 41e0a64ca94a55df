/*
 * Declares two read-write string properties, CC_Name and SEL_Description, that implementers must
 * expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISequencesJobsGridDTO
    {
        string CC_Name { get; set; }

        string SEL_Description { get; set; }
    }
}
