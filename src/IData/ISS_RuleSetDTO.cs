/*
 * Read-write contract for an int SSR_Id with a name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISS_RuleSetDTO
    {
        int SSR_Id { get; set; }
        string SSR_Name { get; set; }
    }
}
