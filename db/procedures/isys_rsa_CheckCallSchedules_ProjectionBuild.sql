-- Rebuilds the due times of check call pattern @CCP_Id that have not opened yet: for every slot record on the pattern (SLR_CCP_Id),
-- each schedule (Check_Call_Temporal) that falls on a day of the shift gives its times (once at the start time, or every subday
-- interval from the start to the end time), kept within the start and finish of the shift, with the early and late tolerances of the
-- pattern (minutes) around them; the group is the site of the slot. Frequency types: 1 once, 4 every interval days, 8 weekly on the
-- weekdays of the bits of the interval (1 Sunday .. 64 Saturday) every recurrence-factor weeks, 16 monthly on the day of the
-- interval every recurrence-factor months. A disabled pattern gets no due times; @GlobalHoliday other than 0 leaves out global
-- holiday days.
DELETE FROM Check_Call_DueTimes WHERE CCD_CCP_Id = @CCP_Id AND CCD_DueTimeEarly > GETDATE();
WITH RECURSIVE shifts AS (
    SELECT slr.SLR_SHR_Clock_No AS ClockNo, COALESCE(pos.POS_SIT_Code, spo.SPO_SIT_Code) AS SiteCode,
           date(slr.SLR_SHR_Shift_Date) || ' ' || time(wkd.WKD_Start) AS ShiftStart,
           date(slr.SLR_SHR_Shift_Date, CASE WHEN time(wkd.WKD_Finish) <= time(wkd.WKD_Start) THEN '+1 day' ELSE '+0 day' END) || ' ' || time(wkd.WKD_Finish) AS ShiftFinish
      FROM Slot_Records slr
      JOIN [Working Days] wkd ON wkd.WKD_Code = slr.SLR_SHR_WKD_Code
      LEFT JOIN Schedule_Position_Slots sps ON sps.SPS_Id = slr.SLR_SPS_Id
      LEFT JOIN Slots slo ON slo.SLO_Id = sps.SPS_SLO_Id
      LEFT JOIN Positions pos ON pos.POS_Id = slo.SLO_POS_Id
      LEFT JOIN Schedule_Positions spo ON spo.SPO_Id = sps.SPS_SPO_Id
     WHERE slr.SLR_CCP_Id = @CCP_Id
),
days AS (
    SELECT ClockNo, SiteCode, ShiftStart, ShiftFinish, date(ShiftStart) AS Day FROM shifts
    UNION
    SELECT ClockNo, SiteCode, ShiftStart, ShiftFinish, date(ShiftFinish) FROM shifts
),
calls AS (
    SELECT d.ClockNo, d.SiteCode, d.ShiftStart, d.ShiftFinish,
           d.Day || ' ' || time(cte.CTE_Active_Start_Time) AS DueTime,
           d.Day || ' ' || time(cte.CTE_Active_End_Time) AS LastTime,
           CASE cte.CTE_Freq_Subday_Type WHEN 2 THEN 1 WHEN 4 THEN 60 WHEN 8 THEN 3600 ELSE 0 END * cte.CTE_Freq_Subday_Interval AS Step
      FROM days d
      JOIN Check_Call_Temporal cte ON cte.CTE_CCP_Id = @CCP_Id
     WHERE d.Day BETWEEN date(cte.CTE_Active_Start_Date) AND date(cte.CTE_Active_End_Date)
       AND CASE cte.CTE_Freq_Type
             WHEN 1 THEN d.Day = date(cte.CTE_Active_Start_Date)
             WHEN 4 THEN CAST(julianday(d.Day) - julianday(date(cte.CTE_Active_Start_Date)) AS INTEGER) % MAX(cte.CTE_Freq_Interval, 1) = 0
             WHEN 8 THEN (cte.CTE_Freq_Interval & (1 << CAST(strftime('%w', d.Day) AS INTEGER))) <> 0
                     AND (CAST(julianday(d.Day) - strftime('%w', d.Day) - julianday(date(cte.CTE_Active_Start_Date)) + strftime('%w', cte.CTE_Active_Start_Date) AS INTEGER) / 7)
                         % MAX(cte.CTE_Freq_Recurrence_Factor, 1) = 0
             WHEN 16 THEN CAST(strftime('%d', d.Day) AS INTEGER) = cte.CTE_Freq_Interval
                     AND ((strftime('%Y', d.Day) - strftime('%Y', cte.CTE_Active_Start_Date)) * 12 + strftime('%m', d.Day) - strftime('%m', cte.CTE_Active_Start_Date))
                         % MAX(cte.CTE_Freq_Recurrence_Factor, 1) = 0
             ELSE 0
           END
    UNION ALL
    SELECT ClockNo, SiteCode, ShiftStart, ShiftFinish, DATEADD(second, Step, DueTime), LastTime, Step
      FROM calls
     WHERE Step > 0 AND DATEADD(second, Step, DueTime) <= LastTime
)
INSERT INTO Check_Call_DueTimes (CCD_ClockNo, CCD_CCP_Id, CCD_DueTime, CCD_DueTimeEarly, CCD_DueTimeLate, CCD_EXC_Code, CCD_Group_Id)
SELECT DISTINCT c.ClockNo, ccp.CCP_Id, c.DueTime,
       DATEADD(minute, -IFNULL(ccp.CCP_ToleranceEarly, 0), c.DueTime), DATEADD(minute, IFNULL(ccp.CCP_ToleranceLate, 0), c.DueTime), 0, c.SiteCode
  FROM calls c
  JOIN Check_Call_Pattern ccp ON ccp.CCP_Id = @CCP_Id AND ccp.CCP_Enabled = 1
 WHERE c.DueTime BETWEEN c.ShiftStart AND c.ShiftFinish
   AND DATEADD(minute, -IFNULL(ccp.CCP_ToleranceEarly, 0), c.DueTime) > GETDATE()
   AND (@GlobalHoliday = 0 OR date(c.DueTime) NOT IN (SELECT date(CALH_AbrDate) FROM CalendarHolidayGlobal WHERE CALH_AbrDate IS NOT NULL))
 ORDER BY c.ClockNo, c.DueTime;
