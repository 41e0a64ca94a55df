/*
 * Declares three int properties: an FGSR id and two further ids.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IFireGroup_ScheduledReportsDTO

    {

		int FGSR_Id { get; set; }

		int FGSR_FGD_Id { get; set; }

		int FGSR_SCD_Id { get; set; }

    }

}
