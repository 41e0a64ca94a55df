/*
 * Read-write contract for an int SAL_Code with a name.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface ISafetyEquipmentListDTO
    {
        int SAL_Code { get; set; }
        string SAL_Name { get; set; }
    }

}
