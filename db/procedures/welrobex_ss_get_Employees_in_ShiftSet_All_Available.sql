-- Returns the other current employees sharing a cover group of type @gpcType with @ClockNo on @ShiftDate who are free from @StartTime to
-- @FinishTime: no absence that day and none of their shifts that day (shift records, else their rota's) overlapping that time; each with its
-- shifts of the day (none: one row without shift). With @NonContracted_Dates_Only = 1 only those without any shift that day.
WITH mates AS (
    SELECT DISTINCT o.EMP_ClockNumber, o.EMP_Forename, o.EMP_Surname, o.EMP_Email, o.EMP_Email2, o.EMP_ROT_Code
      FROM Employees e
      JOIN [Group Cover] g
        ON g.GPC_Type = @gpcType
       AND (g.GPC_DateFrom IS NULL OR TODATE(g.GPC_DateFrom) <= TODATE(@ShiftDate))
       AND (g.GPC_DateTo IS NULL OR g.GPC_DateTo >= TODATE(@ShiftDate))
       AND ((TRIM(g.GPC_Level) = 'CMP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(e.EMP_CMP_Code) COLLATE NOCASE)
         OR (TRIM(g.GPC_Level) = 'DEP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(e.EMP_DEP_Code) COLLATE NOCASE)
         OR (TRIM(g.GPC_Level) = 'SDP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(e.EMP_SUB_DEP_Code) COLLATE NOCASE))
      JOIN Employees o
        ON o.EMP_ClockNumber <> e.EMP_ClockNumber
       AND (o.EMP_Left_Date IS NULL OR o.EMP_Left_Date >= TODATE(@ShiftDate))
       AND ((TRIM(g.GPC_Level) = 'CMP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(o.EMP_CMP_Code) COLLATE NOCASE)
         OR (TRIM(g.GPC_Level) = 'DEP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(o.EMP_DEP_Code) COLLATE NOCASE)
         OR (TRIM(g.GPC_Level) = 'SDP' COLLATE NOCASE AND TRIM(g.GPC_Level_Code) = TRIM(o.EMP_SUB_DEP_Code) COLLATE NOCASE))
     WHERE e.EMP_ClockNumber = @ClockNo
),
shifts AS (
    SELECT shr.SHR_Clock_No AS ClockNo, shr.SHR_WKD_Code AS WKD_Code
      FROM Shift_Records shr JOIN mates m ON m.EMP_ClockNumber = shr.SHR_Clock_No
     WHERE TODATE(shr.SHR_Shift_Date) = TODATE(@ShiftDate)
    UNION ALL
    SELECT m.EMP_ClockNumber, COALESCE(wds.WDS_WKD_Code, wrd.WRD_Shift)
      FROM mates m
      JOIN Rotas rot ON rot.ROT_Code = m.EMP_ROT_Code AND rot.ROT_Days > 0
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), TODATE(@ShiftDate)) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
      LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = wrd.WRD_ROT_Code AND wds.WDS_WRD_No = wrd.WRD_No
     WHERE NOT EXISTS (SELECT 1 FROM Shift_Records WHERE SHR_Clock_No = m.EMP_ClockNumber AND TODATE(SHR_Shift_Date) = TODATE(@ShiftDate))
),
timed AS (
    SELECT s.ClockNo, s.WKD_Code, wkd.WKD_Name,
           date(@ShiftDate) || ' ' || IFNULL(time(wkd.WKD_Start), '00:00:00') AS StartTime,
           date(@ShiftDate, CASE WHEN time(wkd.WKD_Finish) <= time(wkd.WKD_Start) THEN '+1 day' ELSE '+0 day' END) || ' ' || IFNULL(time(wkd.WKD_Finish), '00:00:00') AS FinishTime
      FROM shifts s
      LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = s.WKD_Code
     WHERE IFNULL(TRIM(s.WKD_Code), '') <> ''
)
SELECT m.EMP_ClockNumber, m.EMP_Forename AS EMP_ForeName, m.EMP_Surname AS EMP_SurNane, t.WKD_Code AS Shift_Code, t.WKD_Name AS Shift_Name,
       TODATE(@ShiftDate) AS Date, m.EMP_Email, m.EMP_Email2
  FROM mates m
  LEFT JOIN timed t ON t.ClockNo = m.EMP_ClockNumber
 WHERE NOT EXISTS (SELECT 1 FROM timed x WHERE x.ClockNo = m.EMP_ClockNumber AND x.StartTime < @FinishTime AND x.FinishTime > @StartTime)
   AND NOT EXISTS (SELECT 1 FROM [Absentee Records] WHERE ABR_Clock_No = m.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = TODATE(@ShiftDate))
   AND (IFNULL(@NonContracted_Dates_Only, 0) = 0 OR t.ClockNo IS NULL)
 ORDER BY m.EMP_Surname, m.EMP_Forename, t.StartTime;
