/*
 * Reads and updates exception rows by clock number, shift date and exception code, through one
 * shared repository instance. Two methods first look up the code's link group in the
 * grouped-exceptions repository and then act on every code sharing that link. When there is no
 * group, the raise update falls back to the single code and the linked list returns null. Day
 * anomalies come from a stored procedure.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
	public sealed class ExceptionsRepository : IExceptionsRepository
	{
		#region Multiton Pattern

		private static object syncRoot = new object();
		private static volatile IExceptionsRepository instance;

		/// <summary>
		/// Constructor
		/// </summary>
		private ExceptionsRepository()
		{
		}

		/// <summary>
		/// The instance is created lazily with double-checked locking. The setter replaces the
		/// shared instance without taking the lock.
		/// </summary>
		public static IExceptionsRepository Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new ExceptionsRepository();
					}
				}
				return instance;
			}

			set => instance = value;
		}

		#endregion

		public List<Exceptions> welrobex_ss_get_EarlyClockingExceptions_DateRange(int clockNo, DateTime fromDate, DateTime toDate)
		{
			// The right join keeps Daily Records rows for the clock. The filter opens with an
			// 'and' clause before its WHERE, pairing EXC_Date with DYR_Shift_Date next to the
			// clock-number join. It then limits rows to the two listed exception type codes and an
			// inclusive shift-date range.
			var joins = new JoinParameters("Exceptions", "EXC_Clock_No", "Daily Records", "DYR_Clock_No", JoinParameters.JoinType.RightJoin);
			return DataLayer.GetDataLayer.GetObjectListJoin<Data.ExceptionsDTO>(
																				null,
																				null,
																				@"and EXC_Date = DYR_Shift_Date where DYR_Clock_No = @ClockNo and (EXC_EXT_Code = 1053 OR EXC_EXT_Code = 1015) and DYR_Shift_Date between @From_Shift_Date and @To_Shift_Date",
																				new List<JoinParameters> { joins },
																				null,
																				new DataParameter("ClockNo", clockNo),
																				new DataParameter("From_Shift_Date", fromDate),
																				new DataParameter("To_Shift_Date", toDate)).Wrap();
		}

		public void UpdateExceptionsRaiseFieldForExceptionCode(int exceptionCode, bool raise)
		{
			// check if this is a grouped exception by using the exceptionCode passed in.

			Link_Grouped_Exceptions grouped = Link_Grouped_ExceptionsRepository.Instance.GetLink_Grouped_ExceptionsByExceptionCode(exceptionCode);

			// A raise of true is sent as 'Y'. The exceptionCode parameter is always added, but
			// only the ungrouped statement uses it.
			List<DataParameter> parameters = new List<DataParameter> { new DataParameter("raise", raise ? 'Y' : '\0'),
																	   new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName()),
		                                                               new DataParameter("exceptionCode", exceptionCode)};

			if (grouped.HasData())
			{
				parameters.Add(new DataParameter("linkId", grouped.data.LGE_Link_Id.ToString()));
			}

			string sql = "";
			// For a grouped code, every exception sharing its LGE_Link_Id is updated, and EXC_Id
			// is set to the current user name. Otherwise only EXC_Raise of the one code changes.
			if (grouped.HasData())
			{
				sql = $"UPDATE Exceptions SET EXC_Raise = @raise, EXC_Id = @userName WHERE EXC_Code IN (SELECT LGE_EXC_Code FROM Link_Grouped_Exceptions WHERE LGE_Link_Id = @linkId)";
			}
			else
			{
				sql = "UPDATE Exceptions SET EXC_Raise = @raise WHERE EXC_Code = @exceptionCode";
			}

			DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
		}

		public List<Business.Exceptions> GetListExceptionsLinkedByOriginId(int originId)
		{
			Link_Grouped_Exceptions temp = Link_Grouped_ExceptionsRepository.Instance.GetLink_Grouped_ExceptionsByExceptionCode(originId);

			// Returns null rather than an empty list when the origin code has no link group, so
			// callers that iterate the result need a null check.
			if (temp.HasData())
			{
				List<DataParameter> parameters = new List<DataParameter> { new DataParameter("linkId", temp.data.LGE_Link_Id.ToString()) };

				string filter = $"WHERE EXC_Code IN (SELECT LGE_EXC_Code FROM Link_Grouped_Exceptions WHERE LGE_Link_Id = @linkId)";

				return DataLayer.GetDataLayer.GetObjectList<ExceptionsDTO>(null,
																		   null,
																		   filter,
																		   null,
																		   parameters.ToArray()).Wrap();

			}

			return null;
		}

		/// <summary>
		/// Deletes an entry from the exceptions table based on clock number, shift date and wkdcode.
		/// </summary>
		/// <param name="clockNo"></param>
		/// <param name="shiftDate"></param>
		/// <param name="wkdCode"></param>
		public void DeleteExceptionsRecord(int clockNo, DateTime shiftDate, string wkdCode)
		{
			List<DataParameter> listParameters = new List<DataParameter>();
			listParameters.Add(new DataParameter("@clockNo", clockNo));
			// The shift date is cut to midnight before the equality match. Every row matching all
			// three values is deleted.
			listParameters.Add(new DataParameter("@shiftDate", shiftDate.Date));
			listParameters.Add(new DataParameter("@wkdCode", wkdCode));

			string query = "DELETE FROM Exceptions WHERE EXC_Clock_No = @clockNo AND " +
				"EXC_Shift_Date = @shiftDate AND " +
				"EXC_WKD_Code = @wkdCode";

			DataLayer.GetDataLayer.ExecuteRawQuery(query, listParameters.ToArray());
		}

		public List<ExceptionsDayView> GetAllAnomalies(int clocknumber, DateTime excdate)
		{
			List<DataParameter> parameters = new List<DataParameter>();
			parameters.Add(new DataParameter("EmpClockNumber", clocknumber));
			// The procedure receives the date as an eight-digit year-month-day string, not as a
			// date value.
			parameters.Add(new DataParameter("ShiftDate", excdate.ToString("yyyyMMdd")));

			return DataLayer.GetDataLayer.GetListUsingStoredProcedure<ExceptionsDayViewDTO>("welrobex_GetDayViewAnomalyRecords", parameters.ToArray()).Wrap();

		}

		/// <summary>
		/// Writes the given raise text and user name for this one code only, with no link-group
		/// expansion.
		/// </summary>
		public void UpdateExceptionsFlag(string EXC_Raise, string username, int excCode)
		{
			List<DataParameter> parameters = new List<DataParameter>();
			parameters.Add(new DataParameter("EXC_Raise", EXC_Raise));
			parameters.Add(new DataParameter("EXC_Code", excCode));
			parameters.Add(new DataParameter("Username", username));

			string query = "UPDATE Exceptions SET  EXC_Raise = @EXC_Raise , EXC_Id = @Username " +
							   " WHERE EXC_Code = @EXC_Code";


			DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
		}

		public List<Exceptions> GetListExceptionsForClockandDateRange(int clockno, DateTime dateFrom, DateTime dateTo)
		{
			List<DataParameter> parameters = new List<DataParameter>();

			parameters.Add(new DataParameter("clockNo", clockno));
			// The bounds keep their time parts and BETWEEN includes both ends. With no ORDER BY,
			// the database decides the row order.
			parameters.Add(new DataParameter("dateFrom", dateFrom));
			parameters.Add(new DataParameter("dateTo", dateTo));

			string filter = $"WHERE EXC_Clock_No = @clockNo " +
				$"AND EXC_Shift_Date BETWEEN @dateFrom AND @dateTo ";

			return
				DataLayer
					.GetDataLayer
					.GetObjectList<ExceptionsDTO>(null,
												  null,
												  filter,
												  null,
												  parameters.ToArray())
					.Wrap();
		}
	}
}
