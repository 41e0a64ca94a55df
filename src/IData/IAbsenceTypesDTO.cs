/*
 * Read-write contract for an absence type with the same fields and types as the paid-absence
 * contract under the ABT prefix, minus entitlement, minutes and shift minutes.
 */
namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Absence Types DTO
    /// </summary>
    public interface IAbsenceTypesDTO
    {
        char ABT_AllowNegative { get; set; }
        char ABT_AnnualizedHoursReduce { get; set; }
        int ABT_Apportion { get; set; }
        int ABT_Code { get; set; }
        string ABT_Colour { get; set; }
        string ABT_Custom1 { get; set; }
        string ABT_Custom2 { get; set; }
        string ABT_Custom3 { get; set; }
        string ABT_Custom4 { get; set; }
        string ABT_Custom5 { get; set; }
        /// <summary>
        /// Only the grid id and the Bradford flag may be null here.
        /// </summary>
        int? ABT_Grid_Id { get; set; }
        char? ABT_include_In_Bradford { get; set; }
        string ABT_Name { get; set; }
        int ABT_NoRSACoverRequired { get; set; }
        char ABT_POAFWTR { get; set; }
        int ABT_SelfService { get; set; }
        int ABT_TOIL { get; set; }
    }
}
