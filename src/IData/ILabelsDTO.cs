/*
 * Declares a label with an int id, a string type and a caption.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILabelsDTO

    {

		string LAB_Caption { get; set; }

		int LAB_Id { get; set; }

		string LAB_Type { get; set; }

    }

}
