-- Returns the shift set of employee @ClockNo from @StartDate to @FinishDate (as welrobex_itime_GetEmployeeShiftSet) with, for each shift,
-- the shift swap cover group (type 1) of the employee that holds the shift's working day on that date, and whether it allows swaps and sends emails.
WITH RECURSIVE days(d) AS (
    SELECT TODATE(@StartDate)
    UNION ALL
    SELECT DATEADD('day', 1, d) FROM days WHERE d < TODATE(@FinishDate)
),
rsa AS (
    SELECT days.d, slo.SLO_ROT_Code AS ROT_Code, wrd.*, slo.SLO_Id, pos.POS_SIT_Code,
           (SELECT SPS_SPO_Id FROM Schedule_Position_Slots WHERE SPS_SLO_Id = slo.SLO_Id ORDER BY SPS_Id LIMIT 1) AS SPO_Id
      FROM days
      JOIN Employee_Positions epo ON epo.EPO_EMP_ClockNumber = @ClockNo AND TODATE(epo.EPO_Start_Date) <= days.d
       AND (epo.EPO_Left_Date IS NULL OR epo.EPO_Left_Date >= days.d)
      JOIN Slots slo ON slo.SLO_Id = epo.EPO_SLO_Id AND (slo.SLO_Active_Date_Start IS NULL OR TODATE(slo.SLO_Active_Date_Start) <= days.d)
       AND (slo.SLO_Active_Date_Finish IS NULL OR slo.SLO_Active_Date_Finish >= days.d)
      JOIN Rotas rot ON rot.ROT_Code = slo.SLO_ROT_Code AND rot.ROT_Days > 0
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), days.d) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
      LEFT JOIN Positions pos ON pos.POS_Id = slo.SLO_POS_Id
),
rota AS (
    SELECT days.d, rot.ROT_Code, wrd.*, NULL AS SLO_Id, NULL AS POS_SIT_Code, NULL AS SPO_Id
      FROM days
      JOIN Employees emp ON emp.EMP_ClockNumber = @ClockNo
      JOIN Rotas rot ON rot.ROT_Code = COALESCE((SELECT rc.ROT_Code FROM [Rota Change] rc WHERE rc.EMP_Clocknumber = emp.EMP_ClockNumber
                                                  AND TODATE(rc.StartDate) <= days.d ORDER BY rc.StartDate DESC LIMIT 1), emp.EMP_ROT_Code)
       AND rot.ROT_Days > 0
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), days.d) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
     WHERE NOT EXISTS (SELECT 1 FROM rsa WHERE rsa.d = days.d)
),
sched AS (
    SELECT '2-RSA' AS Source, * FROM rsa
    UNION ALL
    SELECT '3-ROT', * FROM rota
),
shifts AS (
    -- Scheduled shifts: the day's Working_Day_Shifts, or its single WRD_Shift when it has none.
    SELECT s.Source, s.d, s.ROT_Code, COALESCE(wds.WDS_WKD_Code, s.WRD_Shift) AS WKD_Code, COALESCE(wds.WDS_SeqNo, 1) AS SeqNo,
           NULL AS Minutes, wds.WDS_Tolerance_Before AS Tol_Before, wds.WDS_Tolerance_After AS Tol_After, NULL AS OGS_Code,
           s.WRD_OGD_Code AS OGD_Code, s.WRD_Shift_Assignment_Type AS Assignment_Type, 'N' AS WasWorked, 'N' AS WasClocked, 'N' AS WasRescheduled,
           s.SLO_Id, s.SPO_Id, s.POS_SIT_Code, 0 AS Pre_Mins, 0 AS Post_Mins
      FROM sched s
      LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = s.WRD_ROT_Code AND wds.WDS_WRD_No = s.WRD_No
     WHERE NOT EXISTS (SELECT 1 FROM Shift_Records WHERE SHR_Clock_No = @ClockNo AND TODATE(SHR_Shift_Date) = s.d)
    UNION ALL
    -- Days with shift records: those records, flagged as rescheduled when the schedule of the day does not hold their shift.
    SELECT '1-SHR', days.d, COALESCE((SELECT s.ROT_Code FROM sched s WHERE s.d = days.d LIMIT 1), emp.EMP_ROT_Code), shr.SHR_WKD_Code, shr.SHR_SeqNo, shr.SHR_Minutes, shr.SHR_Tolerance_Before, shr.SHR_Tolerance_After,
           shr.SHR_OGS_Code, dyr.DYR_OGD_Code, dyr.DYR_Shift_Assignment_Type,
           CASE WHEN shr.SHR_Start_Time IS NOT NULL THEN 'Y' ELSE 'N' END, CASE WHEN shr.SHR_ClockIn_Time IS NOT NULL THEN 'Y' ELSE 'N' END,
           CASE WHEN EXISTS (SELECT 1 FROM sched s LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = s.WRD_ROT_Code AND wds.WDS_WRD_No = s.WRD_No
                             WHERE s.d = days.d AND COALESCE(wds.WDS_WKD_Code, s.WRD_Shift) = shr.SHR_WKD_Code) THEN 'N' ELSE 'Y' END,
           sps.SPS_SLO_Id, sps.SPS_SPO_Id, pos.POS_SIT_Code,
           (SELECT IFNULL(SUM(SRE_Extension_Mins), 0) FROM Slot_Record_Extension WHERE SRE_SLR_Id = slr.SLR_Id AND SRE_Extension_Type LIKE 'Pre%'),
           (SELECT IFNULL(SUM(SRE_Extension_Mins), 0) FROM Slot_Record_Extension WHERE SRE_SLR_Id = slr.SLR_Id AND SRE_Extension_Type LIKE 'Post%')
      FROM days
      JOIN Employees emp ON emp.EMP_ClockNumber = @ClockNo
      JOIN Shift_Records shr ON shr.SHR_Clock_No = emp.EMP_ClockNumber AND TODATE(shr.SHR_Shift_Date) = days.d
      LEFT JOIN [Daily Records] dyr ON dyr.DYR_Clock_No = shr.SHR_Clock_No AND TODATE(dyr.DYR_Shift_Date) = days.d
      LEFT JOIN Slot_Records slr ON slr.SLR_Id = (SELECT MAX(SLR_Id) FROM Slot_Records WHERE SLR_SHR_Clock_No = shr.SHR_Clock_No
                                                  AND TODATE(SLR_SHR_Shift_Date) = days.d AND SLR_SHR_WKD_Code = shr.SHR_WKD_Code)
      LEFT JOIN Schedule_Position_Slots sps ON sps.SPS_Id = slr.SLR_SPS_Id
      LEFT JOIN Slots slo ON slo.SLO_Id = sps.SPS_SLO_Id
      LEFT JOIN Positions pos ON pos.POS_Id = slo.SLO_POS_Id
),
timed AS (
    SELECT sh.*, wkd.WKD_Name,
           CASE WHEN wkd.WKD_Contracted_Mins > 0 THEN wkd.WKD_Contracted_Mins
                ELSE IFNULL(CAST(strftime('%H', wkd.WKD_Contracted_Hours) AS INTEGER) * 60 + CAST(strftime('%M', wkd.WKD_Contracted_Hours) AS INTEGER), 0) END AS Contracted,
           date(sh.d) || ' ' || IFNULL(time(wkd.WKD_Start), '00:00:00') AS StartTime,
           date(sh.d, CASE WHEN time(wkd.WKD_Finish) <= time(wkd.WKD_Start) THEN '+1 day' ELSE '+0 day' END) || ' ' || IFNULL(time(wkd.WKD_Finish), '00:00:00') AS FinishTime
      FROM shifts sh
      LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = sh.WKD_Code
     WHERE IFNULL(TRIM(sh.WKD_Code), '') <> ''
)
SELECT t.Source, @ClockNo AS ClockNo, t.d AS ShiftDate, t.ROT_Code AS Rota_Code, t.WKD_Code AS Shift_Code, t.WKD_Name AS Shift_Name,
       t.Contracted AS Contracted_Minutes, t.SeqNo AS Shift_SeqNo, t.StartTime AS Shift_StartTime, t.FinishTime AS Shift_FinishTime,
       IFNULL(t.Minutes, t.Contracted) AS Shift_Minutes, t.OGD_Code AS Day_OT_Group_Code, IFNULL(t.Assignment_Type, 'S') AS Day_Assignment_Type,
       IFNULL(t.SLO_Id, 0) AS Predefined_Slot_Id, IFNULL(t.SPO_Id, 0) AS Schedule_Position_Id,
       gpc.GPC_Id AS Group_Cover_Id, CASE WHEN gpc.GPC_AllowSwap = '1' THEN 1 ELSE 0 END AS Allow_Swap,
       CASE WHEN gpc.GPC_Send_Swap_Request_Emails = '1' THEN 1 ELSE 0 END AS Send_Email
  FROM timed t
  JOIN Employees emp ON emp.EMP_ClockNumber = @ClockNo
  LEFT JOIN [Group Cover] gpc ON gpc.GPC_Id = (
        SELECT g.GPC_Id FROM [Group Cover] g
          JOIN [Group Cover Working Days] gcw ON gcw.GCW_GPC_Id = g.GPC_Id AND TRIM(gcw.GCW_Code) = TRIM(t.WKD_Code) COLLATE NOCASE
         WHERE g.GPC_Type = 1
           AND (g.GPC_DateFrom IS NULL OR TODATE(g.GPC_DateFrom) <= t.d) AND (g.GPC_DateTo IS NULL OR g.GPC_DateTo >= t.d)
           AND ((TRIM(g.GPC_Level) = 'CMP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(emp.EMP_CMP_Code) COLLATE NOCASE)
             OR (TRIM(g.GPC_Level) = 'DEP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(emp.EMP_DEP_Code) COLLATE NOCASE)
             OR (TRIM(g.GPC_Level) = 'SDP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(emp.EMP_SUB_DEP_Code) COLLATE NOCASE))
         ORDER BY g.GPC_AllowSwap DESC, g.GPC_Id LIMIT 1)
 ORDER BY t.d, t.SeqNo, t.StartTime;
