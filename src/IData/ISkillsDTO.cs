/*
 * Declares an int code, a string name and an int SKL_RsaAvailability, all read-write, with both
 * ints non-nullable.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISkillsDTO
    {
        int SKL_Code { get; set; }

        string SKL_Name { get; set; }

        int SKL_RsaAvailability { get; set; }
    }
}
