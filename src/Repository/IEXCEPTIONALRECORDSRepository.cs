/*
 * Fetches EXCEPTIONALRECORDS for a clock number and date range, and authorises or unauthorises one
 * record by EXRId, each reporting a bool.
 */
namespace iTimeBusinessLayer.Repository
{
	using iTimeBusinessLayer.Business;
	using System;
	using System.Collections.Generic;

	public interface IEXCEPTIONALRECORDSRepository
	{
		List<EXCEPTIONALRECORDS> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate);
		bool authoriseExceptionalRecord(int EXRId, bool auth1, bool auth2);
		bool UnauthoriseExceptionalRecord(int EXRId);
	}
}
