/*
 * Read-write contract for an access level detail row linking an access level code to schedule,
 * terminal and zone codes, with int training and ids.
 */
namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Access Level Details DTO
    /// </summary>
    public interface IAccessLevelDetailsDTO
    {
        string ALD_ACS_Code { get; set; }
        int ALD_Code { get; set; }
        int ALD_Id { get; set; }
        string ALD_SCH_Code { get; set; }
        string ALD_TER_Code { get; set; }
        string ALD_ZON_Code { get; set; }
        int ALD_Training { get; set; }
    }
}
