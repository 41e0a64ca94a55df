/*
 * Data contract carrying a single settable string property, TBName, and nothing else.
 */
namespace iTimeBusinessLayer.IData.SelfService.DB_Schema_Validation
{
    public interface IValidateTablesDTO
    {
        string TBName { get; set; }

    }
}
