/*
 * Reads, deletes and inserts rows of the Overtime Daily table for one clock number through the
 * shared DataLayer, exposed as a lazily created singleton. Reads filter by an inclusive shift-date
 * range and join the cost centre, activity and overtime category tables. Deletes pick their filter
 * from a type code. Inserting first works out an hourly rate from the employee's pay selection and
 * the record's overtime category, writes it onto the record and then calls SaveRecord; if the
 * employee cannot be found, nothing is saved.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.Data.SelfService.Information;
using iTimeBusinessLayer.Repository.SelfService.Information;
using welrobex.Common.Data;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class OvertimeDaily_SSRepository : IOvertimeDaily_SSRepository
    {
        #region Singleton

        static object syncRoot = new object();
        /// <summary>
        /// Volatile so that a thread which skips the lock in the getter sees a fully built instance
        /// once another thread has assigned it.
        /// </summary>
        private static volatile IOvertimeDaily_SSRepository instance;

        OvertimeDaily_SSRepository()
        {
        }

        /// <summary>
        /// Double-checked locking: the unlocked null test keeps later reads lock-free, and the
        /// second test inside the lock stops two threads that both saw null from each building an
        /// instance. The setter replaces the shared instance for every later caller, and assigning
        /// null makes the next get build a fresh one.
        /// </summary>
        public static IOvertimeDaily_SSRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new OvertimeDaily_SSRepository();

                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion
        /// <summary>
        /// Both dates are cut to midnight with .Date and both bounds are inclusive, so a fromDate
        /// carrying a time such as 17:00 still includes shifts dated that day. Rows come back
        /// ordered by start date, then start time.
        /// </summary>
        public List<OvertimeDaily_SS> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate)
        {
            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("clockNumber", clockNumber, DataParameter.ParamDirection.Input));
            paramList.Add(new DataParameter("fromDate", fromDate.Date, DataParameter.ParamDirection.Input));
            paramList.Add(new DataParameter("toDate", toDate.Date, DataParameter.ParamDirection.Input));
            string whereClause = "WHERE OTD_Clock_No = @clockNumber AND OTD_Shift_Date >= @fromDate AND OTD_Shift_Date <= @toDate ORDER BY OTD_Start_Date, OTD_Start_Time";

            List<JoinParameters> otArray = new List<JoinParameters>();
            // Each entry links an Overtime Daily code column to the key column of its lookup table
            // for the joined query.
            otArray.Add(new JoinParameters("Overtime Daily", "OTD_CC_Code", "Cost Centres", "CC_Code"));
            otArray.Add(new JoinParameters("Overtime Daily", "OTD_ACT_Code", "Activities", "ACT_Code"));
            otArray.Add(new JoinParameters("Overtime Daily", "OTD_OVC_Code", "Overtime Categories", "OVC_Code"));

            return DataLayer
                .GetDataLayer
                .GetObjectListJoin<OvertimeDailyDTO_SS>(null, null, whereClause, otArray, null, paramList.ToArray())
                .Wrap()
                ;
        }

        /// <summary>
        /// Deletes the clock number's rows whose shift date lies between DateFrom and DateTo, both
        /// ends inclusive through BETWEEN, narrowed by Type. Unlike the read above, the dates are
        /// passed as given, without truncating them to .Date.
        /// </summary>
        public void DeleteOverTimeDailyRecordsinDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo, string Type, string WKD_Code)
        {
            string strSQL = "";
            List<DataParameter> paramList = new List<DataParameter>();

            paramList.Add(new DataParameter("@ClockNo", ClockNumber, DataParameter.ParamDirection.Input));
            paramList.Add(new DataParameter("@DateFrom", DateFrom, DataParameter.ParamDirection.Input));
            paramList.Add(new DataParameter("@DateTo", DateTo, DataParameter.ParamDirection.Input));

            // WK and SF delete rows of that same OTD_Type. D and S both delete DZ rows: D only
            // those that are not shift-zoned, S only the shift-zoned ones. Any other Type, null
            // included, falls to default and deletes every row whose type is none of WK, SF or DZ.
            switch (Type)
            {
                case "WK":
                    strSQL = "DELETE [Overtime Daily] WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] " +
                             "BETWEEN @DateFrom AND @DateTo AND [OTD_Type] = 'WK'";
                    break;
                case "SF":
                    // The WKD_Code parameter is added only for SF and S, the two statements that
                    // reference it; the other cases ignore WKD_Code.
                    paramList.Add(new DataParameter("@WKD_Code", WKD_Code, DataParameter.ParamDirection.Input));
                    strSQL = "DELETE [Overtime Daily] WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] " +
                             "BETWEEN @DateFrom AND @DateTo AND [OTD_WKD_Code] = @WKD_Code AND [OTD_Type] = 'SF'";
                    break;
                case "D":
                    strSQL = "DELETE [Overtime Daily] WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] " +
                             "BETWEEN @DateFrom AND @DateTo AND [OTD_Type] = 'DZ' AND [OTD_Is_ShiftZoned] <> 'Y'";
                    break;
                case "S":
                    paramList.Add(new DataParameter("@WKD_Code", WKD_Code, DataParameter.ParamDirection.Input));
                    strSQL = "DELETE [Overtime Daily] WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] " +
                             "BETWEEN @DateFrom AND @DateTo AND [OTD_WKD_Code] = @WKD_Code AND [OTD_Type] = 'DZ' AND [OTD_Is_ShiftZoned] = 'Y'";
                    break;
                default:
                    strSQL = "DELETE [Overtime Daily] WHERE [OTD_Clock_No] = @ClockNo AND [OTD_Shift_Date] " +
                             "BETWEEN @DateFrom AND @DateTo AND ([OTD_Type] <> 'WK' AND [OTD_Type] <> 'SF' AND [OTD_Type] <> 'DZ')";
                    break;
            }

            DataLayer.GetDataLayer.DeleteObject<OvertimeDailyDTO>(null, null, null, strSQL, null, paramList.ToArray());
        }

        /// <summary>
        /// Sets OTD_Hourly_Rate on OTRec before saving it. The base rate is chosen by the
        /// employee's pay selection and then adjusted by the record's overtime category.
        /// </summary>
        public void InsertOverTimeDailyRecord(OvertimeDaily_SS OTRec)
        {
            decimal hourlyRate = 0;

            // Only an exact, case-sensitive "Y" makes the category rate replace the base rate
            // below; "N" is passed to the settings call as its default.
            string ActualOvertime = AdminRepository.Instance.GetSystemSetting(ADMINSettingEnabled.Actual_Overtime, "N");

            Business.Employees Emp = new Business.Employees();
            Emp = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(OTRec.data.OTD_Clock_No);

            // An employee that cannot be found ends the method without saving OTRec.
            if (Emp == null)
            {
                return;
            }
            // E takes the employee's own hourly rate, A the activity rate, C the cost centre rate,
            // M the employee-to-cost-centre link rate, and P the first rate of the pay-rate slot
            // for the shift date and OTD_WKD_Code. A lookup that returns null, or any other pay
            // selection, leaves the base rate at 0.
            switch (Emp.data.EMP_Pay_Select.ToString())
            {
                case "E":
                    hourlyRate = Emp != null ? decimal.Parse(Emp.data.EMP_Hourly_Rate.ToString()) : 0;
                    break;
                case "A":
                    var activity = ActivitiesRepository.Instance.GetActivitiesForCode(OTRec.data.OTD_ACT_Code);
                    hourlyRate = activity != null ? decimal.Parse(activity.data.ACT_Rate.ToString()) : 0;
                    break;
                case "C":
                    var costCenter = CostCentresRepository.Instance.GetCostCentreForCode(OTRec.data.OTD_CC_Code);
                    hourlyRate = costCenter != null ? decimal.Parse(costCenter.data.CC_Rate.ToString()) : 0;
                    break;

                case "M":
                    var link = Link_EMP2CCRepository.Instance.GetLink_EMP2CCRateForClockCCCode(OTRec.data.OTD_Clock_No, OTRec.data.OTD_CC_Code);
                    hourlyRate = link != null ? decimal.Parse(link.data.ELC_Hourly_Rate.ToString()) : 0;
                    break;

                case "P":
                    Business.Pay_Rates PayRate = Pay_RatesRepository.Instance.GetPay_RateForSlot(OTRec.data.OTD_Clock_No, DateTime.Parse(OTRec.data.OTD_Shift_Date.ToString()), OTRec.data.OTD_WKD_Code);
                    hourlyRate = PayRate != null ? decimal.Parse(PayRate.data.PRA_Rate_1.ToString()) : 0;
                    break;
            }

            // With category data and a positive base rate, a positive OVC_Rate either replaces the
            // base (setting Y) or, when it is above the base, gives the difference, or the full
            // category rate if OTD_Type ends in X; when it is not above the base it gives 0.
            // Example with base 10 and OVC_Rate 15: Y gives 15, a type ending in X gives 15, and
            // other types give 5. With OVC_Rate 8 and setting N the result is 0. An OVC_Rate of
            // zero or less keeps the base unchanged.
            Business.OvertimeCategories otCategory = new Business.OvertimeCategories(OTRec.data.OTD_OVC_Code);

            if (otCategory.HasData() && hourlyRate > 0)
            {
                if (otCategory.data.OVC_Rate > 0)
                {
                    if (ActualOvertime.Equals("Y"))
                        hourlyRate = decimal.Parse(otCategory.data.OVC_Rate.ToString());
                    else
                    {
                        if (otCategory.data.OVC_Rate > hourlyRate)
                        {
                            hourlyRate = OTRec.data.OTD_Type.Substring(OTRec.data.OTD_Type.Length - 1, 1) != "X"
                                ? decimal.Parse(otCategory.data.OVC_Rate.ToString()) - hourlyRate
                                : decimal.Parse(otCategory.data.OVC_Rate.ToString());
                        }
                        else
                            hourlyRate = 0;
                    }
                    hourlyRate = hourlyRate < 0 ? decimal.Zero : hourlyRate;
                }
            }
            else
            {
                // Reached when the category has no data or the base rate is 0. The value is
                // OVC_Rate × OVC_Factor + 100, divided by 100 when OTD_Type ends in X. Example:
                // OVC_Rate 1.5 and OVC_Factor 2 give 103, or 1.03 for an X type.
                hourlyRate = OTRec.data.OTD_Type.Substring(OTRec.data.OTD_Type.Length - 1, 1) != "X"
                                ? decimal.Parse(otCategory.data.OVC_Rate.ToString()) * int.Parse(otCategory.data.OVC_Factor.ToString()) + 100
                                : (decimal.Parse(otCategory.data.OVC_Rate.ToString()) * int.Parse(otCategory.data.OVC_Factor.ToString()) + 100) / 100;
            }
            // The rate is written onto the caller's own record object, so the caller sees the new
            // value after SaveRecord persists it.
            OTRec.data.OTD_Hourly_Rate = hourlyRate;
            OTRec.SaveRecord();
        }
    }
}
