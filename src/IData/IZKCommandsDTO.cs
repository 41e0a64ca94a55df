/*
 * Declares a command row whose Processed value is a string and whose DateTime property shares its
 * type's name.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IZKCommandsDTO 
	{
		int ID {get; set; }
		string SN {get; set; }
		string CommandId {get; set; }
		string Commands {get; set; }
		DateTime DateTime {get; set; }
		string Processed {get; set; }
	}
}
