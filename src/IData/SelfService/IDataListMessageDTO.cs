/*
 * Declares a contract that exposes only an Author string.
 */
namespace iTimeBusinessLayer.IData.SelfService
{
	public interface IDataListMessageDTO 
	{
		string Author {get; set;}
	}
}
