-- Deletes the absence records of @ClockNo on the day of @ShiftDate, and returns the count in affectedRows.
DELETE FROM [Absentee Records] WHERE ABR_Clock_No = @ClockNo AND TODATE(ABR_Shift_Date) = TODATE(@ShiftDate);
SELECT changes() AS affectedRows;
