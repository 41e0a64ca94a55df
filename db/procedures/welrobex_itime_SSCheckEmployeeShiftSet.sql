-- Returns the scheduled shift set of employee @ClockNo for each day from @StartDate to @FinishDate, whatever shift records the day has:
-- the shifts of the RSA slot the employee holds that day ('2-RSA'), else the shifts of the employee's rota ('3-ROT').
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
    -- The day's Working_Day_Shifts, or its single WRD_Shift when it has none.
    SELECT s.Source, s.d, s.ROT_Code, COALESCE(wds.WDS_WKD_Code, s.WRD_Shift) AS WKD_Code, COALESCE(wds.WDS_SeqNo, 1) AS SeqNo,
           NULL AS Minutes, wds.WDS_Tolerance_Before AS Tol_Before, wds.WDS_Tolerance_After AS Tol_After, NULL AS OGS_Code,
           s.WRD_OGD_Code AS OGD_Code, s.WRD_Shift_Assignment_Type AS Assignment_Type, 'N' AS WasWorked, 'N' AS WasClocked, 'N' AS WasRescheduled,
           s.SLO_Id, s.SPO_Id, s.POS_SIT_Code, 0 AS Pre_Mins, 0 AS Post_Mins
      FROM sched s
      LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = s.WRD_ROT_Code AND wds.WDS_WRD_No = s.WRD_No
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
       t.Pre_Mins AS Extended_StartMins, t.Post_Mins AS Extended_FinishMins, t.WasWorked AS Shift_WasWorked,
       IFNULL(t.Minutes, t.Contracted) AS Shift_Minutes, t.WasRescheduled AS Shift_WasRescheduled,
       t.Tol_Before AS Shift_Tolerance_Before, t.Tol_After AS Shift_Tolerance_After, t.OGS_Code AS Shift_OT_Group_Code,
       t.OGD_Code AS Day_OT_Group_Code, IFNULL(t.Assignment_Type, 'S') AS Day_Assignment_Type, t.WasClocked AS Shift_WasClocked,
       IFNULL(t.SLO_Id, 0) AS Predefined_Slot_Id, IFNULL(t.SPO_Id, 0) AS Schedule_Position_Id,
       COUNT(*) OVER (PARTITION BY t.d) AS Shift_Date_Rota_Count, t.POS_SIT_Code AS Site_Code, sit.SIT_Description AS Site_Name
  FROM timed t
  LEFT JOIN Sites sit ON sit.SIT_Code = t.POS_SIT_Code
 ORDER BY t.d, t.SeqNo, t.StartTime;
