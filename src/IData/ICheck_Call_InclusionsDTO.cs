/*
 * Links an ABR code and type to a temporal id under its own int id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICheck_Call_InclusionsDTO
    {
        int CCI_ABR_Code { get; set; }

        string CCI_ABR_Type { get; set; }

        int CCI_CTE_Id { get; set; }

        int CCI_Id { get; set; }
    }
}
