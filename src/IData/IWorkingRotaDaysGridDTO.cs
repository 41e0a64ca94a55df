/*
 * Declares a grid row that pairs a WKD name and contracted hours with a non-nullable WDS shift
 * count.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorkingRotaDaysGridDTO 
	{
		DateTime? WKD_Contracted_Hours {get; set; }
		string WKD_Name {get; set; }
		int WDS_SHIFT_COUNT {get; set; }
	}
}
