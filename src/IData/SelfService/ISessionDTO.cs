/*
 * Declares an SSS_ session row with the same shape as IMainSessionDTO, but with an integer
 * employee clock number where that contract has a reference string.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService
{
	public interface ISessionDTO 
	{
		int SSS_Id {get; set;}
		int SSS_EmployeeClockNumber {get; set;}
		string SSS_Token {get; set;}
		DateTime SSS_Start {get; set;}
		DateTime SSS_LastCommunication {get; set;}
		DateTime? SSS_End {get; set;}
		string SSS_ExpirationReason {get; set;}
	}
}
