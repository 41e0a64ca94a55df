/*
 * Declares a ZKCred_ row holding a person ID, a typed credential value, bio text and a
 * non-nullable timestamp.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IZKCredentialsDTO 
	{
		int ZKCred_ID {get; set; }
		int ZKCred_PersonID {get; set; }
		string ZKCred_Type {get; set; }
		string ZKCred_Value {get; set; }
		string ZKCred_Bio {get; set; }
		DateTime ZKCred_DateTime {get; set; }
	}
}
