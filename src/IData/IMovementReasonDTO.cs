/*
 * Declares an MVR entry with an int id, a code and a description.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IMovementReasonDTO

    {

		int MVR_ID { get; set; }

		string MVR_Code { get; set; }

		string MVR_Description { get; set; }

    }

}
