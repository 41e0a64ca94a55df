/*
 * Declares a site schedule list row. StartDate and Rate are non-nullable while FinishDate is
 * DateTime?, so a row may lack a finish date but always has a start.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface Iisys_itime_Employee_SiteScheduled_ListDTO 
	{
		string CCP_Description {get; set;}
		int EPO_Id {get; set;}
		DateTime? FinishDate {get; set;}
		string PTY_Description {get; set;}
		decimal Rate {get; set;}
		string SIT_Code {get; set;}
		string SIT_Description {get; set;}
		string SLO_ROT_Code {get; set;}
		DateTime StartDate {get; set;}
	}
}
