using System;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Sites: patrols, positions and their types, the position grids and the RSA procedures.</summary>
    public class SiteRepositoryTests
    {
        private static readonly DateTime Today = DateTime.Today;

        private static string Sql(DateTime date)
        {
            return "'" + date.ToString(SqlDialect.DateFormat) + "'";
        }

        [Fact]
        public void PatrolLocationsAreCheckedListedAndFollowTheirRoute()
        {
            using (new Database())
            {
                int gate = new Patrol_LocationDTO { PAL_Desc = "Gate" }.Save().PAL_ID;
                int yard = new Patrol_LocationDTO { PAL_Desc = "Yard" }.Save().PAL_ID;
                int dock = new Patrol_LocationDTO { PAL_Desc = "Dock" }.Save().PAL_ID;
                int north = new Patrol_RouteDTO { PAR_Desc = "North" }.Save().PAR_ID;
                int south = new Patrol_RouteDTO { PAR_Desc = "South" }.Save().PAR_ID;
                new Patrol_Link_Route2LocationDTO { PLR2L_PAR_ID = north, PLR2L_PAL_ID = gate, PLR2L_SequenceNum = 2 }.Save();
                new Patrol_Link_Route2LocationDTO { PLR2L_PAR_ID = north, PLR2L_PAL_ID = yard, PLR2L_SequenceNum = 1 }.Save();
                new Patrol_Link_Route2LocationDTO { PLR2L_PAR_ID = south, PLR2L_PAL_ID = dock, PLR2L_SequenceNum = 1 }.Save();

                Assert.True(Patrol_LocationRepository.Instance.CheckPatrol_LocationNameExists(gate, "Yard"));
                Assert.False(Patrol_LocationRepository.Instance.CheckPatrol_LocationNameExists(yard, "Yard"));
                Assert.True(Patrol_RouteRepository.Instance.CheckPatrol_RouteNameExists(north, "South"));
                Assert.False(Patrol_RouteRepository.Instance.CheckPatrol_RouteNameExists(south, "South"));
                Assert.Equal(new[] { "Dock", "Gate", "Yard" }, Patrol_LocationRepository.Instance.GetListPatrol_LocationAll().Select(l => l.data.PAL_Desc));
                Assert.Equal(new[] { "Yard", "Gate" }, Patrol_LocationRepository.Instance.GetListPatrol_LocationLinkedToRoute(north).Select(l => l.data.PAL_Desc));
            }
        }

        [Fact]
        public void PositionTypesAreCheckedAndPositionsDuplicatedWithTheirSlots()
        {
            using (new Database())
            {
                new Position_TypeDTO { PTY_Code = "S", PTY_Description = "Supervisor" }.Save();
                new Position_TypeDTO { PTY_Code = "G", PTY_Description = "Guard" }.Save();
                var position = new PositionsDTO("S1") { POS_PTY_Code = "G", POS_Active_Date_Start = new DateTime(2026, 1, 5), POS_CCP_Id = 3 }.Save();
                new SlotsDTO { SLO_POS_Id = position.POS_Id, SLO_ROT_Code = "R1", SLO_CCP_Order = 1 }.Save();
                new SlotsDTO { SLO_POS_Id = position.POS_Id, SLO_ROT_Code = "R2", SLO_CCP_Order = 2 }.Save();

                Assert.True(Position_TypeRepository.Instance.CheckPosition_TypeCodeExists("G"));
                Assert.False(Position_TypeRepository.Instance.CheckPosition_TypeCodeExists("X"));
                Assert.True(Position_TypeRepository.Instance.CheckPosition_TypeNameExists("S", "Guard"));
                Assert.False(Position_TypeRepository.Instance.CheckPosition_TypeNameExists("G", "Guard"));
                Assert.Equal(new[] { "Guard", "Supervisor" }, Position_TypeRepository.Instance.GetListAllPosition_Type().Select(t => t.data.PTY_Description));

                int copy = PositionsRepository.Instance.DuplicatePositionsWithChildren(position.POS_Id);

                Assert.NotEqual(position.POS_Id, copy);
                var copied = DataLayer.GetDataLayer.GetObject<PositionsDTO>(copy);
                Assert.Equal(new object[] { "S1", "G", new DateTime(2026, 1, 5), 3 }, new object[] { copied.POS_SIT_Code, copied.POS_PTY_Code, copied.POS_Active_Date_Start, copied.POS_CCP_Id });
                Assert.Equal(new[] { "R1", "R2" }, SlotsRepository.Instance.GetListAllSlotsForPosition(copy).Select(s => s.data.SLO_ROT_Code));
                Assert.Equal(2, SlotsRepository.Instance.GetListAllSlotsForPosition(position.POS_Id).Count);
            }
        }

        [Fact]
        public void SiteGridListsPositionsByPeriodWithTypePatternAndSlotCount()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Position_Type (PTY_Code, PTY_Description) VALUES ('G', 'Guard'), ('P', 'Patrol'), ('R', 'Reception'), ('X', 'Cover');"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (4, 'Hourly');"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code, POS_PTY_Code, POS_Active_Date_Start, POS_Active_Date_Finish, POS_CCP_Id) VALUES"
                    + " (1, 'S1', 'G', " + Sql(Today.AddDays(-30)) + ", NULL, 4),"
                    + " (2, 'S1', 'P', " + Sql(Today.AddDays(-30)) + ", " + Sql(Today.AddDays(-10)) + ", NULL),"
                    + " (3, 'S1', 'R', " + Sql(Today.AddDays(5)) + ", NULL, NULL),"
                    + " (4, 'S2', 'X', " + Sql(Today.AddDays(-30)) + ", NULL, NULL);"
                    + "INSERT INTO Slots (SLO_POS_Id) VALUES (1), (1), (2), (4);");
                var grid = PositionsTypePatternSlotsGridRepository.Instance;

                var all = grid.GetListAllForSiteCode("S1");
                Assert.Equal(new[] { "Guard/Hourly/2", "Patrol//1", "Reception//0" }, all.Select(r => r.data.PTY_Description + "/" + r.data.CCP_Description + "/" + r.data.SlotCount));
                Assert.Equal(new[] { 1 }, grid.GetListCurrentForSiteCode("S1").Select(r => r.data.POS_Id));
                Assert.Equal(new[] { 2 }, grid.GetListExpiredForSiteCode("S1").Select(r => r.data.POS_Id));
                Assert.Equal(new[] { 3 }, grid.GetListPlannedForSiteCode("S1").Select(r => r.data.POS_Id));
                Assert.Equal(new[] { 1, 2 }, grid.GetListByDateForSiteCode("S1", Today.AddDays(-10).AddHours(15)).Select(r => r.data.POS_Id));
                Assert.Equal(new[] { 1, 3 }, grid.GetListByDateForSiteCode("S1", Today.AddDays(5)).Select(r => r.data.POS_Id));
            }
        }

        [Fact]
        public void CheckCallDueTimesAreProjectedFromThePatternAndMoveWithTheSlotRecords()
        {
            using (var db = new Database())
            {
                DateTime shiftDay = Today.AddDays(2);
                db.Execute("INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description, CCP_Enabled, CCP_ToleranceEarly, CCP_ToleranceLate) VALUES (1, 'Four-hourly', 1, 30, 10), (2, 'Other', 1, 5, 5);"
                    + "INSERT INTO Check_Call_Temporal (CTE_CCP_Id, CTE_Freq_Type, CTE_Freq_Interval, CTE_Freq_Subday_Type, CTE_Freq_Subday_Interval, CTE_Active_Start_Date, CTE_Active_End_Date, CTE_Active_Start_Time, CTE_Active_End_Time) VALUES"
                    + " (1, 4, 1, 8, 4, " + Sql(Today.AddDays(-1)) + ", '9999-01-01 00:00:00', '1900-01-01 08:00:00', '1900-01-01 20:00:00'),"
                    + " (2, 4, 1, 8, 4, " + Sql(Today.AddDays(-1)) + ", '9999-01-01 00:00:00', '1900-01-01 08:00:00', '1900-01-01 20:00:00');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Start, WKD_Finish) VALUES ('D', '1900-01-01 09:00:00', '1900-01-01 17:00:00');"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code) VALUES (1, 'S1');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id) VALUES (1, 1);"
                    + "INSERT INTO Schedule_Position_Slots (SPS_Id, SPS_SLO_Id) VALUES (1, 1);"
                    + "INSERT INTO Slot_Records (SLR_SPS_Id, SLR_SHR_Clock_No, SLR_SHR_Shift_Date, SLR_SHR_WKD_Code, SLR_CCP_Id) VALUES"
                    + " (1, 7, " + Sql(shiftDay) + ", 'D', 1), (1, 8, " + Sql(shiftDay) + ", 'D', 2);");
                var projection = isys_rsa_CheckCallSchedules_ProjectionBuildRepository.Instance;

                projection.CheckCall_DueTimes(1, 0);
                projection.CheckCall_DueTimes(1, 0);

                var due = DataLayer.GetDataLayer.GetObjectList<Check_Call_DuetimeDTO>(customSQLString: "ORDER BY CCD_DueTime");
                Assert.Equal(new[] { shiftDay.AddHours(12), shiftDay.AddHours(16) }, due.Select(d => d.CCD_DueTime));
                Assert.All(due, d => Assert.Equal(new object[] { 7, 1, "S1" }, new object[] { d.CCD_ClockNo, d.CCD_CCP_Id, d.CCD_Group_Id }));
                Assert.Equal(new[] { shiftDay.AddHours(11.5), shiftDay.AddHours(12).AddMinutes(10) }, new[] { due[0].CCD_DueTimeEarly, due[0].CCD_DueTimeLate });

                db.Execute("INSERT INTO CalendarHolidayGlobal (CALH_Description, CALH_AbrDate) VALUES ('Bank holiday', " + Sql(shiftDay) + ");");
                projection.CheckCall_DueTimes(1, 1);
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Check_Call_DuetimeDTO>());

                isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository.Instance.UpdateSlotRecordsCheckCallPatterns("S1", 0, 1, shiftDay, shiftDay, 1, 2);
                projection.CheckCall_DueTimes(1, 0);
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Check_Call_DuetimeDTO>());
                isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository.Instance.UpdateSlotRecordsCheckCallPatterns("S2", 0, 0, shiftDay, shiftDay, 2, 1);
                projection.CheckCall_DueTimes(2, 0);
                Assert.Equal(new[] { 7, 7, 8, 8 }, DataLayer.GetDataLayer.GetObjectList<Check_Call_DuetimeDTO>(customSQLString: "ORDER BY CCD_ClockNo").Select(d => d.CCD_ClockNo));
            }
        }

        [Fact]
        public void CheckCallAnomaliesShowCompletedMissedAndRaisedCalls()
        {
            using (var db = new Database())
            {
                DateTime yesterday = Today.AddDays(-1), now = DateTime.Now;
                db.Execute("INSERT INTO [Exception Types] (EXT_Code, EXT_Name) VALUES ('1053', 'Check call panic');"
                    + "INSERT INTO Check_Call_DueTimes (CCD_ClockNo, CCD_CCP_Id, CCD_DueTime, CCD_DueTimeEarly, CCD_DueTimeLate, CCD_EXC_Code, CCD_Group_Id) VALUES"
                    + " (7, 1, " + Sql(yesterday.AddHours(10)) + ", " + Sql(yesterday.AddHours(9.5)) + ", " + Sql(yesterday.AddHours(10.25)) + ", 0, 'S1'),"
                    + " (7, 1, " + Sql(yesterday.AddHours(14)) + ", " + Sql(yesterday.AddHours(13.5)) + ", " + Sql(yesterday.AddHours(14.25)) + ", 0, 'S1'),"
                    + " (7, 1, " + Sql(now) + ", " + Sql(now.AddMinutes(-30)) + ", " + Sql(now.AddMinutes(30)) + ", 0, 'S1'),"
                    + " (8, 1, " + Sql(now) + ", " + Sql(now.AddMinutes(-30)) + ", " + Sql(now.AddMinutes(30)) + ", 0, 'S1');"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (1, 'Hourly');"
                    + "INSERT INTO [Clocking Records] (CLK_Clock_No, CLK_Date, CLK_Time) VALUES (7, " + Sql(yesterday) + ", '1900-01-01 10:05:00'), (8, " + Sql(yesterday) + ", '1900-01-01 14:00:00');");
                var anomalies = isys_itime_RSA2_Employee_CheckCall_AnomaliesRepository.Instance;

                Assert.True(anomalies.RaiseAnomaly(7, "1053", "D"));

                var events = anomalies.GetRSACheckCallAnomalies(7, yesterday, Today).Select(e => e.data).ToList();
                Assert.Equal(new[] { "YNN", "NYN", "NNY" }, events.Select(e => e.Event_Is_Completed + e.Event_Was_Missed + e.Event_Is_Raised));
                Assert.Equal(new[] { "Hourly", "Hourly", "Check call panic" }, events.Select(e => e.Event_Description));
                var raised = new Business.Exceptions(events[2].Event_EXC_Code).data;
                Assert.Equal(new object[] { 1053, 7, "D", 'Y' }, new object[] { events[2].Event_Type_Code, raised.EXC_Clock_No, raised.EXC_WKD_Code, raised.EXC_Raise });
                Assert.Equal(new[] { "S1", "S1", "S1" }, events.Select(e => e.Site_Code));
                Assert.Single(anomalies.GetRSACheckCallAnomalies(7, yesterday.AddDays(-5), yesterday.AddDays(-1)).Concat(anomalies.GetRSACheckCallAnomalies(8, Today, Today)));
            }
        }

        [Fact]
        public void EndDatesMoveDownFromSitesAndPositionsAndPositionsCloseAtLeaveDates()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Sites (SIT_Code, SIT_Description) VALUES ('10', 'Depot');"
                    + "INSERT INTO Position_Type (PTY_Code, PTY_Description) VALUES ('G', 'Guard');"
                    + "INSERT INTO Pay_Rates (PRA_Id, PRA_Rate_1) VALUES (1, 11.5);"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (1, 'Site pattern'), (2, 'Slot pattern');"
                    + "UPDATE Sites SET SIT_CCP_Id = 1;"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code, POS_PTY_Code) VALUES (1, '10', 'G'), (2, '10', 'G');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id, SLO_ROT_Code, SLO_PRA_Id, SLO_CCP_Id, SLO_Active_Date_Finish, SLO_CCP_Order) VALUES"
                    + " (1, 1, 'R1', 1, 2, NULL, 1), (2, 1, 'R2', NULL, NULL, '2030-01-01 00:00:00', 2), (3, 2, 'R3', NULL, NULL, '2026-02-01 00:00:00', 1);"
                    + "INSERT INTO Employee_Positions (EPO_Id, EPO_EMP_ClockNumber, EPO_SLO_Id, EPO_Start_Date) VALUES (1, 7, 1, '2026-01-01 00:00:00'), (2, 7, 3, '2025-01-01 00:00:00');");
                var endDates = isys_itime_RSA2_PositionSlotSiteEndDateChangeRepository.Instance;
                Func<string> slotEnds = () => string.Join(",", SlotsRepository.Instance.GetListAllSlotsForPosition(1).Concat(SlotsRepository.Instance.GetListAllSlotsForPosition(2))
                    .Select(s => s.data.SLO_Active_Date_Finish?.ToString("MM-dd") ?? "-"));

                endDates.RSAEndDateChange(new DateTime(2026, 6, 30), 1, 2);
                Assert.Equal("06-30,01-01,02-01", slotEnds());
                endDates.RSAEndDateChange(new DateTime(2026, 3, 31), 1, 1);
                Assert.Equal("03-31,03-31,02-01", slotEnds());
                endDates.RSAEndDateChange(new DateTime(2026, 3, 1), 10, 3);
                Assert.Equal("03-01,03-01,02-01", slotEnds());
                Assert.Equal(new DateTime(2026, 3, 1), DataLayer.GetDataLayer.GetObject<SitesDTO>("10").SIT_Active_Date_Finish);
                Assert.Equal(new DateTime?[] { new DateTime(2026, 3, 1), new DateTime(2026, 3, 1) }, DataLayer.GetDataLayer.GetObjectList<PositionsDTO>().Select(p => p.POS_Active_Date_Finish));

                var scheduled = isys_itime_Employee_SiteScheduled_ListRepository.Instance;
                var list = scheduled.GetEmployeeSiteScheduled(7, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0).Select(s => s.data).ToList();
                Assert.Equal(new[] { "10 Depot Guard R3 Site pattern 0 2", "10 Depot Guard R1 Slot pattern 11.5 1" },
                    list.Select(s => string.Join(" ", s.SIT_Code, s.SIT_Description, s.PTY_Description, s.SLO_ROT_Code, s.CCP_Description, s.Rate, s.EPO_Id)));

                var close = isys_itime_RSA2_ClosePositionRepository.Instance;
                Assert.False(close.GetClosedPositionPersist(new DateTime(2025, 12, 31), 1, 1));
                Assert.True(close.GetClosedPositionPersist(new DateTime(2026, 1, 31), 1, 0));
                Assert.Equal(2, scheduled.GetEmployeeSiteScheduled(7, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0).Count);
                Assert.True(close.GetClosedPositionPersist(new DateTime(2026, 1, 31), 1, 1));
                Assert.False(close.GetClosedPositionPersist(new DateTime(2026, 1, 31), 9, 1));

                Assert.Equal(new[] { 2 }, scheduled.GetEmployeeSiteScheduled(7, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0).Select(s => s.data.EPO_Id));
                Assert.Equal(new DateTime?[] { new DateTime(2026, 1, 31), null }, scheduled.GetEmployeeSiteScheduled(7, new DateTime(2027, 1, 1), new DateTime(2027, 1, 1), 1).OrderBy(s => s.data.EPO_Id).Select(s => s.data.FinishDate));
            }
        }

        [Fact]
        public void RotationsLayOutEachRotationOfTheRotaDayByDay()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days, ROT_RotationLevel, ROT_RotationLevelAlias, ROT_RotationParentRota) VALUES"
                    + " ('R', '2026-01-01 00:00:00', 3, 1, 'A', 'R'), ('R-002', '2026-01-02 00:00:00', 3, 2, 'B', 'R'), ('Q', '2026-01-01 00:00:00', 3, 1, 'A', 'Q');"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R', 1, 'E'), ('R', 2, 'L'), ('R', 3, 'OFF'), ('R-002', 1, 'E'), ('R-002', 2, 'L'), ('R-002', 3, 'OFF');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Contracted) VALUES ('E', 'Y'), ('L', 'N'), ('OFF', NULL);");

                var rows = isys_itime_ShiftRotations_getRepository.Instance.GetRotations("R", new DateTime(2026, 1, 10)).Select(r => r.data).ToList();

                Assert.Equal(new[] { "R A 10 1 E Y", "R A 11 2 L N", "R A 12 3 OFF N", "R-002 B 10 3 OFF N", "R-002 B 11 1 E Y", "R-002 B 12 2 L N" },
                    rows.Select(r => string.Join(" ", r.ROT_Code, r.ROT_RotationLevelAlias, r.ShiftDate.Value.Day, r.WRD_No, r.WRD_Shift, r.Is_Contracted)));
            }
        }
    }
}
