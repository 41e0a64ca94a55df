/*
 * Checks a set of repository lookups against a fresh Database that each test opens in a using
 * block and disposes at its end. Each test seeds rows, either through a business class's
 * SaveRecord or through raw SQL passed to Execute. It then calls one repository method through its
 * singleton Instance and asserts the exact result. The shared Day value anchors the dates used by
 * the overtime, shift and slot checks.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Repository;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Calls that gave wrong results through small slips, each through the library's own call.</summary>
    public class SlipTests
    {
        /// <summary>
        /// Monday 4 May 2026. The overtime test relies on this being a Monday, with Sunday 3 May
        /// the day before it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        [Fact]
        public void PermissionsAreCountedAndReasonsFoundByCode()
        {
            using (new Database())
            {
                UserPermissionsRepository.Instance.Add("ann", "CMP", "C1");
                UserPermissionsRepository.Instance.Add("ann", "DEP", "D1");
                UserPermissionsRepository.Instance.Add("ann", "SDP", "S9");
                var reason = new MovementReason();
                reason.data.MVR_Code = "LU";
                reason.data.MVR_Description = "Lunch";
                reason.SaveRecord();

                // Ann holds C1 and D1, which match the arguments, but her S9 does not match S1, so
                // the count is 2. A user with no rows at all counts 0.
                Assert.Equal(2, UserPermissionsRepository.Instance.getPermissionsCount("ann", "C1", "D1", "S1"));
                Assert.Equal(0, UserPermissionsRepository.Instance.getPermissionsCount("bob", "C1", "D1", "S1"));
                Assert.Equal("Lunch", MovementReasonRepository.Instance.GetDescriptionMatchingCode("LU"));
                // An unknown code yields an empty string rather than null.
                Assert.Equal("", MovementReasonRepository.Instance.GetDescriptionMatchingCode("ZZ"));
            }
        }

        [Fact]
        public void WeeklyOvertimeWeekStartsOnMondayWithoutACompanySetting()
        {
            using (var db = new Database())
            {
                // This puts 600 minutes on Sunday 3 May and 300 on Monday 4 May. If the week
                // started on Sunday, both days would fall in one week, so the expected 300 shows
                // that only Monday's minutes count.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_ROT_Code) VALUES (7, 'C1', 'R1');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_OGW_Code) VALUES ('R1', 'W1');"
                    + "INSERT INTO [Overtime Group Week] (OGW_Code, OGW_Week_End, OGW_Target_Hours, OGW_Contracted, OGW_Weekly_H1, OGW_Weekly_C1, OGW_Weekly_H2, OGW_Weekly_H3, OGW_Weekly_H4)"
                    + " VALUES ('W1', 'Sunday', 0, 'N', 1000, 'OT1', 0, 0, 0);"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_Time) VALUES (7, '2026-05-03 00:00:00', 600), (7, '2026-05-04 00:00:00', 300);");

                // The calculation runs for Wednesday 6 May, which lies in the week starting Monday
                // 4 May.
                OvertimeCalculationsRepository.Instance.CalculateOvertime(7, Day.AddDays(2), "D1");

                // Single also asserts that exactly one overtime row exists in the Monday-to-Sunday
                // range.
                var weekly = OvertimeDailyRepository.Instance.GetForClockAndDateRange(7, Day, Day.AddDays(6)).Single().data;
                Assert.Equal("WK", weekly.OTD_Type);
                Assert.Equal(300, weekly.OTD_Mins);
            }
        }

        [Fact]
        public void ShiftSiteAndSlotRecordLookupsReadTheRows()
        {
            using (var db = new Database())
            {
                // The rota starts on 4 May, with rota day 1 on shift D1 and day 2 on D2, so 5 May
                // maps to D2. The site is reached through slot record, schedule slot, slot,
                // position and then site. The two slot records share clock, date and shift so that
                // the lookup has to choose one.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_ROT_Code) VALUES (7, 'R1');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-05-04 00:00:00', 7);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'D1'), ('R1', 2, 'D2');"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code) VALUES (1, 'S1');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id) VALUES (1, 1);"
                    + "INSERT INTO Schedule_Position_Slots (SPS_Id, SPS_SLO_Id) VALUES (1, 1);"
                    + "INSERT INTO Slot_Records (SLR_Id, SLR_SPS_Id, SLR_SHR_Clock_No, SLR_SHR_Shift_Date, SLR_SHR_WKD_Code) VALUES"
                    + " (1, 1, 7, '2026-05-04 00:00:00', 'D1'), (2, 1, 7, '2026-05-04 00:00:00', 'D1');");

                Assert.Equal("S1", SitesRepository.Instance.get_TransactionSiteCode("D1", 7, Day).First().data.SIT_Code);
                var shift = EmployeesRepository.Instance.GetEmployeeShift(7, Day.AddDays(1)).Single().data;
                Assert.Equal("R1 D2", shift.Employee_Rota_Code + " " + shift.Employee_Shift_Code);
                // Both slot records match, and the higher id, 2, is returned.
                Assert.Equal(2, Slot_RecordsRepository.Instance.GetSLRID(7, Day, "D1"));
                Assert.Equal(2, Slot_RecordsRepository.Instance.GetLatestSLRIDForSlot(1));
            }
        }

        [Fact]
        public void AnUnknownClockNumberGivesNoEmployeeForAbsenceProcessing()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Surname) VALUES (7, 'Lee');");

                Assert.Equal("Lee", EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(7).data.EMP_Surname);
                // An unknown clock number gives null, not an empty employee object.
                Assert.Null(EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(999));
            }
        }
    }
}
