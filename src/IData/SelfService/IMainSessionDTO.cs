/*
 * Declares a SES_ session row. SES_End is nullable, so a row may lack an end time, while the start
 * and last-communication times are always set.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService
{
	public interface IMainSessionDTO 
	{
		int SES_Id {get; set;}
		string SES_Reference {get; set;}
		string SES_Token {get; set;}
		DateTime SES_Start {get; set;}
		DateTime SES_LastCommunication {get; set;}
		DateTime? SES_End {get; set;}
		string SES_ExpirationReason {get; set;}
	}
}
