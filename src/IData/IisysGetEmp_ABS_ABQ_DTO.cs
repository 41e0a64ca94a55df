/*
 * Declares an ABR_ row with all value members non-nullable, including a single-character period
 * and an integer property named x.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IisysGetEmp_ABS_ABQ_DTO
	{
		int ABR_Clock_No {get; set;}
		DateTime ABR_Shift_Date {get; set;}
		string ABR_WKD_Code {get; set;}
		string ABR_Type {get; set;}
		int ABR_Code {get; set;}
		char ABR_Period {get; set;}
		int ABR_Code2 {get; set;}
		int x {get; set;}
	}
}
