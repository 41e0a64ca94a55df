/*
 * Reads and updates exceptional records through one shared repository instance. The read takes one
 * clock number over a date range and left-joins cost centre and exceptional item type details. The
 * writes change the two authorisation columns of one record by id.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
	public sealed class EXCEPTIONALRECORDSRepository : IEXCEPTIONALRECORDSRepository
	{
		#region Multiton Pattern

		private static object syncRoot = new object();
		private static volatile IEXCEPTIONALRECORDSRepository instance;

		/// <summary>
		/// Constructor
		/// </summary>
		private EXCEPTIONALRECORDSRepository()
		{
		}

		/// <summary>
		/// The instance is created lazily with double-checked locking. The inner null test stops
		/// two threads that both saw null from each creating one, and the volatile field makes the
		/// stored reference visible to other threads. The setter replaces the instance without
		/// taking the lock, and setting null makes the next get build a new one.
		/// </summary>
		public static IEXCEPTIONALRECORDSRepository Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new EXCEPTIONALRECORDSRepository();
					}
				}
				return instance;
			}

			set => instance = value;
		}

		#endregion

		public List<EXCEPTIONALRECORDS> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate)
		{
			List<DataParameter> parameters = new List<DataParameter>();

			parameters.Add(new DataParameter("clockNumber", clockNumber));
			// Both bounds are cut to midnight, so a time part on either argument has no effect.
			// The inclusive comparisons match EXR_Date from midnight of fromDate up to midnight of
			// toDate.
			parameters.Add(new DataParameter("fromDate", fromDate.Date));
			parameters.Add(new DataParameter("toDate", toDate.Date));
			string filter =
				$"WHERE EXR_Clock_No = @clockNumber " +
				$"AND EXR_Date >= @fromDate " +
				$"AND EXR_Date <= @toDate " +
				$"ORDER BY EXR_Date";

			// Left joins keep records whose cost centre or item type code has no matching row.
			var joins = new List<JoinParameters>
			{
				new JoinParameters("EXCEPTIONAL RECORDS", "EXR_CC_Code", "Cost Centres", "CC_Code", JoinParameters.JoinType.LeftJoin),
				new JoinParameters("EXCEPTIONAL RECORDS", "EXR_EXI_Code", "EXCEPTIONAL ITEMS TYPES", "EXI_Code", JoinParameters.JoinType.LeftJoin),
			};
			return
				DataLayer
					.GetDataLayer
					.GetObjectListJoin<iTimeBusinessLayer.Data.EXCEPTIONALRECORDSDTO>(null,
																					 null,
																					 filter,
																					 joins,
																					 null,
																					 parameters.ToArray())
					.Wrap();
		}

		public bool authoriseExceptionalRecord(int EXRId, bool auth1, bool auth2)
		{
			string query;
			List<DataParameter> parameters = new List<DataParameter>();

			parameters.Add(new DataParameter("@EXRId", EXRId));

			// Nothing runs for an id of zero or less, or when both flags are false. True is
			// returned in every case.
			if (EXRId > 0 && (auth1 || auth2))
			{

				if (auth1 && auth2)
				{
					query = "UPDATE [Exceptional Records] SET EXR_Is_Authorised1 = '', EXR_Is_Authorised2 = '' WHERE EXR_Id = @EXRId";
				}
				else if (auth1)
				{
					query = "UPDATE [Exceptional Records] SET EXR_Is_Authorised1 = '' WHERE EXR_Id = @EXRId";
				}
				else
				{
					query = "UPDATE [Exceptional Records] SET EXR_Is_Authorised2 = '' WHERE EXR_Id = @EXRId";
				}

				DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
			}

			return true;
		}
		public bool UnauthoriseExceptionalRecord(int EXRId)
		{
			List<DataParameter> parameters = new List<DataParameter>();

			parameters.Add(new DataParameter("@EXRId", EXRId));

			// No update runs for an id of zero or less, but true is still returned.
			if (EXRId > 0)
			{
				string query = "UPDATE [Exceptional Records] SET EXR_Is_Authorised1 = 'Y', EXR_Is_Authorised2 = 'Y' WHERE EXR_Id = @EXRId";

				DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());			
		    }

            return true;
		}
	}
}
