/*
 * Combines SCD, SRP and FGSR properties in one flat settable shape. The three SCD flags are bool?,
 * so unset is distinct from false. SCD_Time is a string, not a DateTime.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IFireGroup_ScheduledReportsSavedDTO

    {

		int SCD_Id { get; set; }

		bool? SCD_Email { get; set; }

		bool? SCD_Print { get; set; }

		bool? SCD_File { get; set; }

		string SCD_Time { get; set; }

		string SCD_To { get; set; }

		string SCD_FileType { get; set; }

		string SCD_Filename { get; set; }

		string SCD_Printer { get; set; }

		int SRP_Id { get; set; }

		string SRP_Description { get; set; }

		string SRP_Reportname { get; set; }

		int FGSR_Id { get; set; }

		int FGSR_FGD_Id { get; set; }

		int FGSR_SCD_Id { get; set; }

    }

}
