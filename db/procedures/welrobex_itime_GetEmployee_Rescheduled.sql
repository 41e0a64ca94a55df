-- Returns, for each day from @Target_StartDate to @Target_FinishDate on which employee @Target_ClockNo has shift records, whether the day was
-- rescheduled (1): its shift records do not hold the same shifts as its schedule (the RSA slot held that day, else the employee's rota).
WITH RECURSIVE days(d) AS (
    SELECT TODATE(@Target_StartDate)
    UNION ALL
    SELECT DATEADD('day', 1, d) FROM days WHERE d < TODATE(@Target_FinishDate)
),
rsa AS (
    SELECT days.d, slo.SLO_ROT_Code AS ROT_Code, wrd.*, slo.SLO_Id, pos.POS_SIT_Code,
           (SELECT SPS_SPO_Id FROM Schedule_Position_Slots WHERE SPS_SLO_Id = slo.SLO_Id ORDER BY SPS_Id LIMIT 1) AS SPO_Id
      FROM days
      JOIN Employee_Positions epo ON epo.EPO_EMP_ClockNumber = @Target_ClockNo AND TODATE(epo.EPO_Start_Date) <= days.d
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
      JOIN Employees emp ON emp.EMP_ClockNumber = @Target_ClockNo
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
planned AS (
    -- The day's Working_Day_Shifts, or its single WRD_Shift when it has none.
    SELECT s.Source, s.d, s.ROT_Code, COALESCE(wds.WDS_WKD_Code, s.WRD_Shift) AS WKD_Code
      FROM sched s
      LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = s.WRD_ROT_Code AND wds.WDS_WRD_No = s.WRD_No
),
worked AS (
    SELECT DISTINCT TODATE(SHR_Shift_Date) AS d, SHR_WKD_Code AS WKD_Code FROM Shift_Records
     WHERE SHR_Clock_No = @Target_ClockNo AND SHR_Shift_Date >= TODATE(@Target_StartDate) AND SHR_Shift_Date < DATEADD('day', 1, TODATE(@Target_FinishDate))
)
SELECT @Target_ClockNo AS ClockNo, days.d AS ShiftDate,
       CASE WHEN EXISTS (SELECT WKD_Code FROM worked w WHERE w.d = days.d
                         EXCEPT SELECT WKD_Code FROM planned p WHERE p.d = days.d AND IFNULL(TRIM(p.WKD_Code), '') <> '')
              OR EXISTS (SELECT WKD_Code FROM planned p WHERE p.d = days.d AND IFNULL(TRIM(p.WKD_Code), '') <> ''
                         EXCEPT SELECT WKD_Code FROM worked w WHERE w.d = days.d) THEN 1 ELSE 0 END AS Was_Rescheduled
  FROM days
 WHERE EXISTS (SELECT 1 FROM worked w WHERE w.d = days.d)
 ORDER BY days.d;
