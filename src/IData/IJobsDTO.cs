/*
 * Describes a JOB record with an id, code and name, an optional percentage, status, dates, factor
 * and rate type, and ten custom strings.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IJobsDTO

    {

		int JOB_Id { get; set; }

		string JOB_Code { get; set; }

		string JOB_Name { get; set; }

		decimal? JOB_Percentage { get; set; }

		char? JOB_Status { get; set; }

		DateTime? JOB_ArchiveDate { get; set; }

		DateTime? JOB_CompletionDate { get; set; }

		/// <summary>
		/// The custom strings are declared in text-sort order, so Custom10 follows Custom1.
		/// Declaration order has no effect on the interface.
		/// </summary>
		string JOB_Custom1 { get; set; }

		string JOB_Custom10 { get; set; }

		string JOB_Custom2 { get; set; }

		string JOB_Custom3 { get; set; }

		string JOB_Custom4 { get; set; }

		string JOB_Custom5 { get; set; }

		string JOB_Custom6 { get; set; }

		string JOB_Custom7 { get; set; }

		string JOB_Custom8 { get; set; }

		string JOB_Custom9 { get; set; }

		DateTime? JOB_EffectiveFrom { get; set; }

		int? JOB_Factor { get; set; }

		char? JOB_RateType { get; set; }

    }

}
