/*
 * Maps one row of the Templates table to a DTO linked to the Templates business type. Besides the
 * integer key and description, it holds one nullable char per record section, from TEM_General to
 * TEM_Leaving. It also holds background and foreground colours kept as strings. The only
 * constructor sets the section chars to 'N' and fills both colours, so a new template starts with
 * those sections marked 'N'.
 */
using System;
using welrobex.Common;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
  [TableMapping("Templates", null, null)]
  [Entity(typeof(Templates))]
  public class TemplatesDTO : BaseObject<TemplatesDTO>, ITemplatesDTO
  {
    /// <summary>
    /// TEM_Id is the key. As in the other integer-keyed classes here, its first DataMapping flag is
    /// false while the rest are true.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("TEM_Id", false, false, null, null)]
    public Int32 TEM_Id { get; set; }
    [DataMapping("TEM_Description", true, false, null, null)]
    public String TEM_Description { get; set; }
    /// <summary>
    /// TEM_General is the one section char the constructor does not set. A new template therefore
    /// holds null here, while the other 25 section chars hold 'N'.
    /// </summary>
    [DataMapping("TEM_General", true, false, null, null)]
    public Char? TEM_General { get; set; }
    /// <summary>
    /// Being nullable, each section char can be set to null after construction. Code that reads
    /// them must allow for null as well as 'N'.
    /// </summary>
    [DataMapping("TEM_Personal", true, false, null, null)]
    public Char? TEM_Personal { get; set; }
    [DataMapping("TEM_PayDetails", true, false, null, null)]
    public Char? TEM_PayDetails { get; set; }
    [DataMapping("TEM_Entitlements", true, false, null, null)]
    public Char? TEM_Entitlements { get; set; }
    [DataMapping("TEM_Flexitime", true, false, null, null)]
    public Char? TEM_Flexitime { get; set; }
    [DataMapping("TEM_Specific", true, false, null, null)]
    public Char? TEM_Specific { get; set; }
    [DataMapping("TEM_Notes", true, false, null, null)]
    public Char? TEM_Notes { get; set; }
    [DataMapping("TEM_Vehicle", true, false, null, null)]
    public Char? TEM_Vehicle { get; set; }
    [DataMapping("TEM_Pension", true, false, null, null)]
    public Char? TEM_Pension { get; set; }
    [DataMapping("TEM_Benefits", true, false, null, null)]
    public Char? TEM_Benefits { get; set; }
    [DataMapping("TEM_Salary", true, false, null, null)]
    public Char? TEM_Salary { get; set; }
    [DataMapping("TEM_Skill", true, false, null, null)]
    public Char? TEM_Skill { get; set; }
    [DataMapping("TEM_Training", true, false, null, null)]
    public Char? TEM_Training { get; set; }
    [DataMapping("TEM_Education", true, false, null, null)]
    public Char? TEM_Education { get; set; }
    [DataMapping("TEM_HigherEducation", true, false, null, null)]
    public Char? TEM_HigherEducation { get; set; }
    [DataMapping("TEM_BusinessQualifications", true, false, null, null)]
    public Char? TEM_BusinessQualifications { get; set; }
    [DataMapping("TEM_Appraisal", true, false, null, null)]
    public Char? TEM_Appraisal { get; set; }
    [DataMapping("TEM_Discipline", true, false, null, null)]
    public Char? TEM_Discipline { get; set; }
    [DataMapping("TEM_Disability", true, false, null, null)]
    public Char? TEM_Disability { get; set; }
    [DataMapping("TEM_Allergies", true, false, null, null)]
    public Char? TEM_Allergies { get; set; }
    [DataMapping("TEM_Condition", true, false, null, null)]
    public Char? TEM_Condition { get; set; }
    [DataMapping("TEM_RiskAssessment", true, false, null, null)]
    public Char? TEM_RiskAssessment { get; set; }
    [DataMapping("TEM_SafetyEquipment", true, false, null, null)]
    public Char? TEM_SafetyEquipment { get; set; }
    [DataMapping("TEM_JobHistory", true, false, null, null)]
    public Char? TEM_JobHistory { get; set; }
    [DataMapping("TEM_Correspondence", true, false, null, null)]
    public Char? TEM_Correspondence { get; set; }
    [DataMapping("TEM_Leaving", true, false, null, null)]
    public Char? TEM_Leaving { get; set; }
    /// <summary>
    /// The colours here are text, unlike the Color values in TemplateLabelsGridDTO, and the
    /// constructor writes digit strings into both.
    /// </summary>
    [DataMapping("TEM_Colour", true, false, null, null)]
    public String TEM_Colour { get; set; }
    [DataMapping("TEM_Forecolour", true, false, null, null)]
    public String TEM_Forecolour { get; set; }

    /// <summary>
    /// Assigns 25 of the 26 section chars in turn. A new section property needs its own 'N' line
    /// here, or it starts null like TEM_General.
    /// </summary>
    public TemplatesDTO()
    {
      TEM_Personal = 'N';
      TEM_PayDetails = 'N';
      TEM_Entitlements = 'N';
      TEM_Flexitime = 'N';
      TEM_Specific = 'N';
      TEM_Notes = 'N';
      TEM_Vehicle = 'N';
      TEM_Pension = 'N';
      TEM_Benefits = 'N';
      TEM_Salary = 'N';
      TEM_Skill = 'N';
      TEM_Training = 'N';
      TEM_Education = 'N';
      TEM_HigherEducation = 'N';
      TEM_BusinessQualifications = 'N';
      TEM_Appraisal = 'N';
      TEM_Discipline = 'N';
      TEM_Disability = 'N';
      TEM_Allergies = 'N';
      TEM_Condition = 'N';
      TEM_RiskAssessment = 'N';
      TEM_SafetyEquipment = 'N';
      TEM_JobHistory = 'N';
      TEM_Correspondence = 'N';
      TEM_Leaving = 'N';
      // TEM_Colour gets a negative number as text and TEM_Forecolour gets "0". Both stay strings,
      // so nothing here checks that they parse as numbers.
      TEM_Colour = "-2147483648";
      TEM_Forecolour = "0";
    }
  }
}
