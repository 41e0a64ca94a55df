-- Deletes the absence requests of @ClockNo on the day of @ShiftDate, and returns the count in affectedRows.
DELETE FROM [Absentee Request] WHERE ABQ_Clock_No = @ClockNo AND TODATE(ABQ_Shift_Date) = TODATE(@ShiftDate);
SELECT changes() AS affectedRows;
