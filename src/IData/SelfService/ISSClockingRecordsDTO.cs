/*
 * Declares a clocking row that combines CLK_ fields with ACT, SEL, CLI, TER, JOB and SEQ members.
 * The id, clock number, CLI_ID, date and time are non-nullable, so every row carries them. Date
 * and time are held as separate DateTime members.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService
{
	public interface ISSClockingRecordsDTO 
	{
	   int CLK_ID {get; set;}
	   int CLK_Clock_No {get; set;}
	   DateTime CLK_Date {get; set;}
	   DateTime CLK_Time {get; set;}
	   string	CLK_Type {get; set;}
	   string  CLK_terminal {get; set;}
	   string  ACT_Name {get; set;}
	   string  SEL_Description {get; set;}
	   string  CLK_CC_Code {get; set;}
       int CLK_CLI_ID { get; set; }
	   string  CLI_Numbers {get; set;}
	   string  CLI_CC_Name {get; set;}
	   string TER_Name {get; set;}
	   string JOB_Code {get; set;}
	   string SEQ_Code {get; set;}

	}
}
