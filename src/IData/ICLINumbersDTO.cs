/*
 * Holds one CLI number entry: an int id, the number string, its activity and cost-centre codes,
 * and three flag fields.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICLINumbersDTO
    {
        string CLI_ACT_Code { get; set; }

        string CLI_CC_Code { get; set; }

        int CLI_Id { get; set; }

        string CLI_Number { get; set; }

        /// <summary>
        /// CLI_Primary and CLI_Unregistered are strings, while CLI_SIN_Enforcement is a nullable
        /// char.
        /// </summary>
        string CLI_Primary { get; set; }

        char? CLI_SIN_Enforcement { get; set; }

        string CLI_Unregistered { get; set; }
    }
}
