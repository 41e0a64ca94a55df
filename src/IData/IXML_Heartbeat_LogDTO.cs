/*
 * Declares an XHL_ row: a terminal serial, four version strings, and a non-nullable XHL_LastHB
 * timestamp.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IXML_Heartbeat_LogDTO 
	{
		string XHL_TER_Serial {get; set;}
		string XHL_EmpVersion {get; set;}
		string XHL_BioVersion {get; set;}
		string XHL_DldVersion {get; set;}
		string XHL_FlashVersion {get; set;}
		DateTime XHL_LastHB {get;set;}
	}
}
