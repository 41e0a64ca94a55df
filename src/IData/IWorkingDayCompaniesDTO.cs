/*
 * Links a company code and a working-day code, both strings, under an int id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IWorkingDayCompaniesDTO
    {
        string WDC_CMP_Code { get; set; }
        int WDC_Id { get; set; }
        string WDC_WKD_Code { get; set; }
    }
}
