/*
 * Pairs a cost-centre group code with its name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICostCentreGroupsDTO
    {
        string CCG_Code { get; set; }

        string CCG_Name { get; set; }
    }
}
