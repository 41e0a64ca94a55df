/*
 * Attaches five custom strings to a contact id under its own int id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IContact_CustomDTO
    {
        int CCU_CON_Id { get; set; }

        string CCU_CustomString1 { get; set; }

        string CCU_CustomString2 { get; set; }

        string CCU_CustomString3 { get; set; }

        string CCU_CustomString4 { get; set; }

        string CCU_CustomString5 { get; set; }

        int CCU_Id { get; set; }
    }
}
