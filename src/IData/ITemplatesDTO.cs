/*
 * Declares read-write template properties: a non-nullable int TEM_Id, string description and
 * colour values, and many char? section members that can each be left null. The char? type means
 * each section member holds a single character rather than a bool.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITemplatesDTO
    {
        char? TEM_Allergies { get; set; }
        char? TEM_Appraisal { get; set; }
        char? TEM_Benefits { get; set; }
        char? TEM_BusinessQualifications { get; set; }
        /// <summary>
        /// TEM_Colour and TEM_Forecolour are strings here, unlike the System.Drawing.Color members
        /// of ITemplateLabelsGridDTO, so moving values between them needs a conversion.
        /// </summary>
        string TEM_Colour { get; set; }
        char? TEM_Condition { get; set; }
        char? TEM_Correspondence { get; set; }
        string TEM_Description { get; set; }
        char? TEM_Disability { get; set; }
        char? TEM_Discipline { get; set; }
        char? TEM_Education { get; set; }
        char? TEM_Entitlements { get; set; }
        char? TEM_Flexitime { get; set; }
        string TEM_Forecolour { get; set; }
        char? TEM_General { get; set; }
        char? TEM_HigherEducation { get; set; }
        int TEM_Id { get; set; }
        char? TEM_JobHistory { get; set; }
        char? TEM_Leaving { get; set; }
        char? TEM_Notes { get; set; }
        char? TEM_PayDetails { get; set; }
        char? TEM_Pension { get; set; }
        char? TEM_Personal { get; set; }
        char? TEM_RiskAssessment { get; set; }
        char? TEM_SafetyEquipment { get; set; }
        char? TEM_Salary { get; set; }
        char? TEM_Skill { get; set; }
        char? TEM_Specific { get; set; }
        char? TEM_Training { get; set; }
        char? TEM_Vehicle { get; set; }
    }
}
