-- Brings the daily record of employee @ClockNo on @ShiftDate in line with the day's shift records (multi-shift day): first shift's code,
-- total minutes and bonus, late when any shift was, earliest start and clock-in, latest finish and clock-out; returns affectedRows.
WITH shr AS (
    SELECT * FROM Shift_Records WHERE SHR_Clock_No = @ClockNo AND TODATE(SHR_Shift_Date) = TODATE(@ShiftDate)
)
UPDATE [Daily Records] SET
       DYR_WKD_Code = COALESCE((SELECT SHR_WKD_Code FROM shr ORDER BY SHR_SeqNo, SHR_WKD_Code LIMIT 1), DYR_WKD_Code),
       DYR_Time = (SELECT IFNULL(SUM(SHR_Minutes), 0) FROM shr),
       DYR_Bonus = (SELECT IFNULL(SUM(SHR_Bonus), 0) FROM shr),
       DYR_Clocked_Late = CASE WHEN EXISTS (SELECT 1 FROM shr WHERE SHR_Clocked_Late = 'Y') THEN 'Y' ELSE 'N' END,
       DYR_Start_Date = (SELECT SHR_Start_Date FROM shr WHERE SHR_Start_Time IS NOT NULL ORDER BY date(SHR_Start_Date), time(SHR_Start_Time) LIMIT 1),
       DYR_Start_Time = (SELECT SHR_Start_Time FROM shr WHERE SHR_Start_Time IS NOT NULL ORDER BY date(SHR_Start_Date), time(SHR_Start_Time) LIMIT 1),
       DYR_Finish_Date = (SELECT SHR_Finish_Date FROM shr WHERE SHR_Finish_Time IS NOT NULL ORDER BY date(SHR_Finish_Date) DESC, time(SHR_Finish_Time) DESC LIMIT 1),
       DYR_Finish_Time = (SELECT SHR_Finish_Time FROM shr WHERE SHR_Finish_Time IS NOT NULL ORDER BY date(SHR_Finish_Date) DESC, time(SHR_Finish_Time) DESC LIMIT 1),
       DYR_ClockIn_Date = (SELECT SHR_ClockIn_Date FROM shr WHERE SHR_ClockIn_Time IS NOT NULL ORDER BY date(SHR_ClockIn_Date), time(SHR_ClockIn_Time) LIMIT 1),
       DYR_ClockIn_Time = (SELECT SHR_ClockIn_Time FROM shr WHERE SHR_ClockIn_Time IS NOT NULL ORDER BY date(SHR_ClockIn_Date), time(SHR_ClockIn_Time) LIMIT 1),
       DYR_ClockOut_Date = (SELECT SHR_ClockOut_Date FROM shr WHERE SHR_ClockOut_Time IS NOT NULL ORDER BY date(SHR_ClockOut_Date) DESC, time(SHR_ClockOut_Time) DESC LIMIT 1),
       DYR_ClockOut_Time = (SELECT SHR_ClockOut_Time FROM shr WHERE SHR_ClockOut_Time IS NOT NULL ORDER BY date(SHR_ClockOut_Date) DESC, time(SHR_ClockOut_Time) DESC LIMIT 1)
 WHERE DYR_Clock_No = @ClockNo AND TODATE(DYR_Shift_Date) = TODATE(@ShiftDate);
SELECT changes() AS affectedRows;
