/*
 * Carries two time and day pairs, each an int time with a decimal day count, for the AST and
 * AST_ABR prefixes.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAttgridisHalfPaySickDTO
    {
        int AST_Time { get; set; }
        decimal AST_Days { get; set; }

        int AST_ABR_Time { get; set; }
        decimal AST_ABR_Days { get; set; }

    }
}
