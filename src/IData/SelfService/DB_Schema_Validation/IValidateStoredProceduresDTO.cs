/*
 * Data contract carrying a single settable string property, SPName, with no behaviour.
 */
namespace iTimeBusinessLayer.IData.SelfService.DB_Schema_Validation
{
    public interface IValidateStoredProceduresDTO
    {
        string SPName { get; set; }

    }
}
