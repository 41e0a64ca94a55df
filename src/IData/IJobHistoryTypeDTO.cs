/*
 * Declares a JBT entry as an int code paired with a name.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IJobHistoryTypeDTO

    {

		int JBT_Code { get; set; }

		string JBT_Name { get; set; }

    }

}
