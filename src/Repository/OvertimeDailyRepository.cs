/*
 * Reads, writes and deletes rows of the Overtime Daily table through the shared data layer, mostly
 * with parameterised SQL or filter strings keyed on an employee clock number, shift date or
 * OTD_Code. Callers reach one process-wide instance through Instance, and the setter can replace
 * it with any IOvertimeDailyRepository. InsertOverTimeDailyRecord works out an hourly rate from
 * the employee's pay selection, adjusts it by the record's overtime category, and then saves the
 * record. The authorisation methods and UpdateOvertimeDailyValidAndInvalidMin rewrite
 * OTD_Valid_Mins and OTD_Invalid_Mins from OTD_Mins and the two authorisation flags.
 */
using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class OvertimeDailyRepository : IOvertimeDailyRepository
    {
        #region Fields
        /// <summary>
        /// Lock object that guards the first creation of instance.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Volatile, so a thread reading the field outside the lock sees a fully assigned
        /// reference.
        /// </summary>
        private static volatile IOvertimeDailyRepository instance;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Private, so the only instances are the one that Instance creates.
        /// </summary>
        private OvertimeDailyRepository()
        {
        }
        #endregion

        #region Properties
        public static IOvertimeDailyRepository Instance
        {
            get
            {
                // The outer check avoids taking the lock once an instance exists.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This second check stops two threads that both passed the outer check
                        // from each creating an instance.
                        if (instance == null)
                        {
                            instance = new OvertimeDailyRepository();
                        }
                    }
                }

                return instance;
            }

            // Replaces the shared instance without taking the lock; every later read of Instance
            // returns the new value, and assigning null lets the getter create a fresh one.
            set
            {
                instance = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Get all overtime daily records for a specified employee and date range.
        /// </summary>
        /// <param name="clockNumber">The clock number of the employee.</param>
        /// <param name="fromDate">The from date.</param>
        /// <param name="toDate">The to date.</param>
        /// <returns>Returns the list of records.</returns>
        public List<OvertimeDaily> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("clockNumber", clockNumber));
            // Both bounds are cut to midnight. For example, fromDate 3 Mar 14:00 and toDate 5 Mar
            // 09:00 become 3 Mar and 5 Mar, so with the inclusive comparisons below, shift dates
            // from the 3rd through the 5th match.
            dataParams.Add(new DataParameter("fromDate", fromDate.Date));
            dataParams.Add(new DataParameter("toDate", toDate.Date));

            // The filter also carries the ORDER BY, so rows come back by start date and then start
            // time.
            string filter = "WHERE OTD_Clock_No = @clockNumber AND OTD_Shift_Date >= @fromDate AND OTD_Shift_Date <= @toDate ORDER BY OTD_Start_Date, OTD_Start_Time";

            List<JoinParameters> joinParams = new List<JoinParameters>();
            // These are left joins, so an overtime row without a cost centre, activity or category
            // is still returned.
            joinParams.Add(new JoinParameters("Overtime Daily", "OTD_CC_Code", "Cost Centres", "CC_Code", JoinParameters.JoinType.LeftJoin));
            joinParams.Add(new JoinParameters("Overtime Daily", "OTD_ACT_Code", "Activities", "ACT_Code", JoinParameters.JoinType.LeftJoin));
            joinParams.Add(new JoinParameters("Overtime Daily", "OTD_OVC_Code", "Overtime Categories", "OVC_Code", JoinParameters.JoinType.LeftJoin));

            return DataLayer.GetDataLayer.GetObjectListJoin<OvertimeDailyDTO>(null, null, filter, joinParams, null, dataParams.ToArray()).Wrap();
        }
        /// <summary>
        /// Deletes OT records of the given type for a specified worker and date range.
        /// </summary>
        /// <param name="ClockNumber">Clocking number of worker to be selected.</param>
        /// <param name="DateFrom">Start date of period to be checked</param>
        /// <param name="DateTo">End date of period to be checked</param>
        /// <param name="Type">Type entry to be checked</param>
        /// <param name="WKD_Code">Workday Code</param>
        public void DeleteOverTimeDailyRecordsinDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo, string Type, string WKD_Code)
        {
            string SQL = "";
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("@ClockNo", ClockNumber));
            // Unlike GetForClockAndDateRange, these dates keep their time part, and BETWEEN
            // includes both ends.
            dataParams.Add(new DataParameter("@DateFrom", DateFrom));
            dataParams.Add(new DataParameter("@DateTo", DateTo));
            // Type selects which rows go. "WK" and "SF" match OTD_Type exactly. "D" and "S" both
            // match OTD_Type 'DZ', split by OTD_Is_ShiftZoned. Any other value, including null,
            // deletes every type except WK, SF and DZ.
            switch (Type)
            {
                case "WK":
                    SQL = "DELETE FROM [Overtime Daily] " +
                        "WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] BETWEEN @DateFrom AND @DateTo AND [OTD_Type] = 'WK'";
                    break;
                case "SF":
                    // Only the SF and S statements filter by workday, so only they add the
                    // @WKD_Code parameter.
                    dataParams.Add(new DataParameter("@WKD_Code", WKD_Code));
                    SQL = "DELETE FROM [Overtime Daily] " +
                        "WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] BETWEEN @DateFrom AND @DateTo AND [OTD_WKD_Code] = @WKD_Code AND [OTD_Type] = 'SF'";
                    break;
                case "D":
                    SQL = "DELETE From [Overtime Daily] " +
                        "WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] BETWEEN @DateFrom AND @DateTo AND [OTD_Type] = 'DZ' AND [OTD_Is_ShiftZoned] <> 'Y'";
                    break;
                case "S":
                    dataParams.Add(new DataParameter("@WKD_Code", WKD_Code));
                    SQL = "DELETE FROM [Overtime Daily] " +
                        "WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] BETWEEN @DateFrom AND @DateTo AND [OTD_WKD_Code] = @WKD_Code AND [OTD_Type] = 'DZ' AND [OTD_Is_ShiftZoned] = 'Y'";
                    break;
                default:
                    SQL = "DELETE FROM [Overtime Daily] " +
                        "WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] BETWEEN @DateFrom AND @DateTo AND ([OTD_Type] <> 'WK' AND [OTD_Type] <> 'SF' AND [OTD_Type] <> 'DZ')";
                    break;
            }
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
        }
        /// <summary>
        /// Inserts OT record Overtime Daily
        /// </summary>
        /// <param name="OTRec">Overtime Daily record</param>
        public void InsertOverTimeDailyRecord(OvertimeDaily OTRec)
        {
            decimal HRate = 0;
            // Defaults to "N" when the setting is missing; "Y" makes a positive category rate
            // replace the base rate outright.
            string Actual_OTPayment = AdminRepository.Instance.GetSystemSetting(ADMINSettingEnabled.Actual_Overtime, "N");
            Employees Employee = new Employees(OTRec.data.OTD_Clock_No);
            if ( Employee == null) return;
            // EMP_Pay_Select chooses the source of the base rate: E employee, A activity, C cost
            // centre, M employee-cost-centre link, P pay-rate slot. Any other value leaves HRate
            // at 0, so the category step is skipped and 0 is saved.
            switch (Employee.data.EMP_Pay_Select.ToString())
            {
                case "E":
                    HRate = (Employee == null ? 0 : decimal.Parse(Employee.data.EMP_Hourly_Rate
                        .ToString()));
                    break;
                case "A":
                {
                    Activities ACT_OTHourlyRate = ActivitiesRepository.Instance.GetActivitiesForCode(OTRec.data.OTD_ACT_Code);
                    // A lookup that returns null gives a base rate of 0. Otherwise the rate is
                    // converted to decimal through its text.
                    HRate = (ACT_OTHourlyRate == null ? 0 : decimal.Parse(ACT_OTHourlyRate.data.ACT_Rate
                        .ToString()));
                    break;
                }
                case "C":
                {
                    CostCentres CC_OTHourlyRate = CostCentresRepository.Instance.GetCostCentreForCode(OTRec.data.OTD_CC_Code);
                    HRate = (CC_OTHourlyRate == null ? 0 : decimal.Parse(CC_OTHourlyRate.data.CC_Rate
                        .ToString()));
                    break;
                }
                case "M":
                {
                    Link_EMP2CC Link_EMP2CC_OvertimeRateData = Link_EMP2CCRepository.Instance.GetLink_EMP2CCRateForClockCCCode(OTRec.data.OTD_Clock_No, OTRec.data.OTD_CC_Code);
                    HRate = (Link_EMP2CC_OvertimeRateData == null ? 0 : decimal.Parse(Link_EMP2CC_OvertimeRateData.data.ELC_Hourly_Rate.ToString()));
                    break;
                }
                case "P":
                {
                    // The slot is found by clock number, shift date and workday code, and the
                    // slot's first rate is used.
                    Pay_Rates iTime_Pay_Rates2Overtime_Hourly_Rate = Pay_RatesRepository.Instance.GetPay_RateForSlot(OTRec.data.OTD_Clock_No, DateTime.Parse(OTRec.data.OTD_Shift_Date.ToString()), OTRec.data.OTD_WKD_Code);
                    HRate = (iTime_Pay_Rates2Overtime_Hourly_Rate == null ? 0 : decimal.Parse(iTime_Pay_Rates2Overtime_Hourly_Rate.data.PRA_Rate_1.ToString()));
                    break;
                }
            }
            OvertimeCategories OT_Category = new OvertimeCategories(OTRec.data.OTD_OVC_Code);
            // The category adjusts the rate only when the category row exists and the base rate is
            // positive; otherwise HRate is saved unchanged.
            if (OT_Category.HasData() && HRate > 0)
            {
                if ((OT_Category.data.OVC_Rate ?? 0) > 0)
                {
                    // With the actual-payment setting on, the category rate is used as is. For
                    // example, a base of 10 and a category rate of 15 give 15.
                    if (Actual_OTPayment == "Y")
                        HRate = decimal.Parse((OT_Category.data.OVC_Rate ?? 0).ToString());
                    else
                    {
                        // Otherwise, overtime is paid only when the category rate exceeds the base
                        // rate. When it does not, the rate becomes 0.
                        if ((OT_Category.data.OVC_Rate ?? 0) > HRate)
                        {
                            decimal x;
                            // OTD_Type must not be empty here, because Substring at Length - 1
                            // throws on an empty string.
                            if (OTRec.data.OTD_Type.Substring(OTRec.data.OTD_Type.Length - 1, 1) == "X")
                            {
                                x = decimal.Parse((OT_Category.data.OVC_Rate ?? 0)
                                    .ToString());
                            }
                            else
                            {
                                // A type ending in "X" gets the full category rate, and any other
                                // type gets only the difference. With a base of 10 and a category
                                // rate of 15, that gives 15 or 5.
                                x = decimal.Parse((OT_Category.data.OVC_Rate ?? 0)
                                    .ToString()) - HRate;
                            }

                            HRate = x;
                        }
                        else
                            HRate = 0;
                    }
                    // Keeps the stored rate from going below zero.
                    if (HRate < 0)
                        HRate = 0;
                }
                else
                {
                    // With no positive category rate, OVC_Factor is applied as a percentage, and
                    // its text must parse as a whole number or int.Parse throws. With a base of 10
                    // and a factor of 50, an "X" type gets (500 + 100) / 100 = 6, and any other
                    // type gets 500 / 100 = 5.
                    HRate = OTRec.data.OTD_Type.Substring(OTRec.data.OTD_Type.Length - 1, 1) == "X" ?
                        (decimal.Parse(HRate.ToString()) * int.Parse(OT_Category.data.OVC_Factor.ToString()) + (decimal)100) / (decimal)100
                        : decimal.Parse(HRate.ToString()) * int.Parse(OT_Category.data.OVC_Factor.ToString()) / (decimal)100;
                }
            }
            // The computed rate is written onto the record on every path past the employee check,
            // so any rate set by the caller is overwritten.
            OTRec.data.OTD_Hourly_Rate = HRate;
            OTRec.SaveRecord();
        }
        /// <summary>
        /// Deletes Overtime Daily record for a specified clockNo, shift date, and WKD code.
        /// </summary>
        /// <param name="clockNo">Clocking number of worker to delete OT records.</param>
        /// <param name="shiftDate">Shift date of the OT cut to delete</param>
        /// <param name="wkdCode">Workday that the OT cut is for.</param>
        public void DeleteOvertimeDailyRecord(int clockNo, DateTime shiftDate, string wkdCode)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("@clockNo", clockNo));
            // The shift date is sent as yyyyMMdd text, which the database converts to a date for
            // the equality test, so only rows whose shift date is exactly that day at midnight
            // match.
            dataParams.Add(new DataParameter("@shiftDate", shiftDate.Date.ToString("yyyyMMdd")));
            dataParams.Add(new DataParameter("@wkdCode", wkdCode));
            string SQL = "DELETE FROM [Overtime Daily] WHERE OTD_Clock_No = @clockNo " +
                "AND OTD_Shift_Date = @shiftDate AND OTD_WKD_Code = @wkdCode";
            // Removes every row for that clock, day and workday code, whatever its type.
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
        }

        /// <summary>
        /// Deletes Overtime Daily record for a specified clockNo, OTD Shift date.
        /// </summary>
        /// <param name="clockNo">Clocking number of worker to delete OT records.</param>
        /// <param name="shiftDate">Shift date of the OT cut to delete</param>
        public void DeleteOvertimeDailyRecordbydate(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("@clockNo", clockNo));
            dataParams.Add(new DataParameter("@shiftDate", shiftDate.Date.ToString("yyyyMMdd")));
            // Same as DeleteOvertimeDailyRecord without the workday filter, so every row for that
            // clock on that day is removed.
            string SQL = "DELETE FROM [Overtime Daily] WHERE OTD_Clock_No = @clockNo " +
                "AND OTD_Shift_Date = @shiftDate ";
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
        }

        /// <summary>
        /// Allows a users previously  autnorised/unauthorised OT minutes to be restored.
        /// </summary>
        /// <param name="OtdCode">Overtime Daily code of OT record to be restored.</param>
        public bool authoriseOvertimeDailyRecord(int OtdCode, bool auth1, bool auth2)
        {

            string SQL;
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("@OtdCode", OtdCode));
            dataParams.Add(new DataParameter("@username", iTimeSettingsHelper.GetiTimeUserName()));

            // A code of zero or less, or both flags false, skips the update. The method returns
            // true in every case.
            if (OtdCode > 0)
            {
                if (auth1 == true || auth2 == true)
                {
                    // Each branch sets valid minutes to OTD_Mins, clears invalid minutes and
                    // stamps OTD_Id with the current user. Both flags true clears both
                    // authorisation flags, only auth1 clears OTD_Authorised1, and only auth2
                    // clears OTD_Authorised.
                    if (auth1 == true && auth2 != false)
                    {
                        SQL = "UPDATE [Overtime Daily] SET OTD_Valid_Mins = OTD_Mins, OTD_Invalid_Mins = 0,OTD_Authorised='',OTD_Authorised1='',OTD_Id=@username WHERE OTD_Code = @OtdCode";
                    }
                    else if (auth1 == true)
                    {
                        SQL = "UPDATE [Overtime Daily] SET OTD_Valid_Mins = OTD_Mins, OTD_Invalid_Mins = 0,OTD_Authorised1='',OTD_Id=@username WHERE OTD_Code = @OtdCode";
                    }
                    else
                    {
                        SQL = "UPDATE [Overtime Daily] SET OTD_Valid_Mins = OTD_Mins, OTD_Invalid_Mins = 0,OTD_Authorised='',OTD_Id=@username WHERE OTD_Code = @OtdCode";
                    }
                    DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
                }
            }
            return true;
        }

        /// <summary>
        /// Allows the overtime autorisation screen to unauthorise overtime.
        /// </summary>
        /// <param name="OtdCode">Overtime Daily code of OT record to be unauthorised.</param>
        public bool UnauthoriseOvertimeDailyRecord(int OtdCode)
        {
            string SQL;
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("@OtdCode", OtdCode));
            dataParams.Add(new DataParameter("@username", iTimeSettingsHelper.GetiTimeUserName()));

            if (OtdCode > 0)
            {
                // Sets both flags to 'Y', copies OTD_Mins into valid minutes, zeroes invalid
                // minutes and records the current user. It returns true even when the code is zero
                // or less and nothing is updated.
                SQL = "UPDATE [Overtime Daily] SET OTD_Authorised1 = 'Y',OTD_Authorised ='Y',OTD_Valid_Mins = OTD_Mins, OTD_Invalid_Mins = 0,OTD_Id=@username WHERE OTD_Code = @OtdCode";
                DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
            }
            return true;
        }

        public void setGSA(int ClockNo, DateTime ShiftDate)
        {
            // The clock number and the shift date, including any time part, are passed straight to
            // the welrobex_itime_GSA stored procedure.
            DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_itime_GSA", new DataParameter("@ClockNo", ClockNo), new DataParameter("@ShiftDate", ShiftDate));
        }
        public void updateOvertimeCostCentre(string p_OTDcode,string  ccName)
        {
            string SQL;
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("@OtdCode",p_OTDcode));
            dataParams.Add(new DataParameter("@OTD_CC_Code",ccName));
            
            // The stored cost centre code is the supplied text with one space appended, and the
            // row is matched by the string OTD code.
            SQL = "UPDATE [Overtime Daily]  SET OTD_CC_Code= @OTD_CC_Code + ' '  WHERE OTD_Code = @OtdCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
            
        }
 
     
        public void UpdateOvertimeDaily(int OtdCode, int min)
        {
            string SQL;
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("@OtdCode", OtdCode));
            dataParams.Add(new DataParameter("@min", min));

            // Subtracts min from OTD_Mins on one row. For example, 120 minutes and min 30 leave
            // 90.
            SQL = "UPDATE [Overtime Daily]  SET OTD_Mins= OTD_Mins  -" + min.ToString() + "   WHERE OTD_Code = @OtdCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
        }

        public void UpdateOTForOvertimeApportion(int OtdCode, int min)
        {
            string SQL;
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("@OtdCode", OtdCode));
            dataParams.Add(new DataParameter("@min", min));

            // Mirror of UpdateOvertimeDaily: adds min to OTD_Mins, so 90 minutes and min 30 give
            // 120.
            SQL = "UPDATE [Overtime Daily]  SET OTD_Mins= OTD_Mins  +" + min.ToString() + "   WHERE OTD_Code = @OtdCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());
        }
        public void UpdateOvertimeDailyValidAndInvalidMin( int OtdCode)
        {
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("@OtdCode", OtdCode));

            // Valid minutes equal OTD_Mins, with null counted as 0, when neither flag or exactly
            // one flag is 'Y'. When both flags are 'Y', the minutes move to OTD_Invalid_Mins and
            // valid becomes 0. Any other flag value, such as 'N', sets both to 0.
            string SQL = "UPDATE [Overtime Daily] SET OTD_Valid_MIns = case WHEN OTD_Authorised ='' and OTD_Authorised1='' then ISNULL(OTD_Mins,0) WHEN OTD_Authorised ='Y' and OTD_Authorised1='' then ISNULL(OTD_Mins,0) WHEN OTD_Authorised ='' and OTD_Authorised1='Y' then ISNULL(OTD_Mins,0) else  0 END,  OTD_Invalid_Mins =CASE WHEN OTD_Authorised ='Y' and OTD_Authorised1='Y' then OTD_Mins else 0 END WHERE OTD_Code = @OtdCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(SQL, dataParams.ToArray());


        }


        public List<OvertimeDaily> getDailyOvertimeTotalsRecords(int clockNumber, DateTime weekstart, DateTime weekend)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("@clockNumber", clockNumber));
            dataParams.Add(new DataParameter("@weekstart", weekstart));
            dataParams.Add(new DataParameter("@weekend", weekend));

            // Totals minutes per shift date for types starting with D or S; a null type counts as
            // empty and is left out. Each returned object has only OTD_Shift_Date and OTD_Mins
            // filled, and the date range includes both ends.
            string SQL = "Select OTD_Shift_Date ,SUM(ISNULL(OTD_Mins, 0))  AS OTD_Mins " +
                "FROM [Overtime Daily] WHERE (ISNULL(OTD_Type, '') LIKE 'D%' OR ISNULL(OTD_Type, '') LIKE 'S%') " +
                "AND OTD_Clock_No = @clockNumber AND OTD_Shift_Date BETWEEN @weekstart and @weekend " +
                "GROUP BY OTD_Shift_Date ORDER BY OTD_Shift_Date ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<OvertimeDailyDTO>(null, SQL, null, dataParams.ToArray()).Wrap();
        }

        public List<OvertimeDaily> CheckOTExits(int clockNumber, DateTime weekstart, DateTime weekend)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("clockNumber", clockNumber));
            dataParams.Add(new DataParameter("weekstart", weekstart));
            dataParams.Add(new DataParameter("weekend", weekend));

            // Uses the same type, clock and date filter as getDailyOvertimeTotalsRecords but
            // returns whole rows in date order. An empty list means no D or S overtime in that
            // range.
            string filter = " WHERE (ISNULL(OTD_Type, '') LIKE 'D%' OR ISNULL(OTD_Type, '') LIKE 'S%') " +
                "AND OTD_Clock_No = @clockNumber AND OTD_Shift_Date BETWEEN @weekstart and @weekend ORDER BY OTD_Shift_Date ASC";
            return DataLayer.GetDataLayer.GetObjectList<OvertimeDailyDTO>(null, null, filter, null, dataParams.ToArray()).Wrap();
        }

        #endregion


    }
}
