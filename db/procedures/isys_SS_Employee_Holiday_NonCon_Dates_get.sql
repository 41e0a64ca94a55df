-- Returns each day from StartDate to FinishDate on which the employee has no shift (a non-contracted day), so no holiday is taken on it.
WITH RECURSIVE days(d) AS (
    SELECT TODATE(@StartDate)
    UNION ALL
    SELECT DATEADD('day', 1, d) FROM days WHERE d < TODATE(@FinishDate)
)
SELECT @ClockNo AS ClockNo, days.d AS ShiftDate, 'NonContracted' AS DataType
  FROM days
 WHERE NOT EXISTS (SELECT 1 FROM [Shift_Records] shr
                    WHERE shr.[SHR_Clock_No] = @ClockNo AND TODATE(shr.[SHR_Shift_Date]) = days.d)
 ORDER BY days.d;
