/*
 * Declares FGR id, link and output properties, plus one SRP_Description string from outside the
 * FGR prefix.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IFireGroup_ReportsSavedDTO

    {

		int FGR_ID { get; set; }

		int FGR_FGD_Id { get; set; }

		int FGR_SRP_Id { get; set; }

		char? FGR_Output_Type { get; set; }

		string FGR_Output_Address { get; set; }

		string FGR_Output_Email { get; set; }

		string SRP_Description { get; set; }

    }

}
