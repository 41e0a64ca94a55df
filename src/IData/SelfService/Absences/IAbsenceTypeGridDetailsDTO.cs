/*
 * Declares an internal grid pair: an integer GridID and a description.
 */
namespace iTimeBusinessLayer.IData.SelfService.Absences
{
	interface IAbsenceTypeGridDetailsDTO
	{
		int GridID { get; set; }
		string Description { get; set; }
	}
}
