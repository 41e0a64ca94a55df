/*
 * Declares read-write access group properties; ACG_ALD_Id is a long, wider than the int members,
 * and only ACG_PAS_Id is nullable.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITerminalAccessGroupsDTO
    {
        long ACG_ALD_Id { get; set; }
        string ACG_SCH_Code { get; set; }
        int? ACG_PAS_Id { get; set; }
        int ACG_ALD_DoorGroup { get; set; }
    }
}
