-- Returns the shift swap requests raised by @ClockNo for shift dates from @StartDate to @EndDate.
SELECT * FROM Shift_Swap_Requests
WHERE SWR_Clock_No = @ClockNo AND TODATE(SWR_Shift_Date) BETWEEN TODATE(@StartDate) AND TODATE(@EndDate)
ORDER BY SWR_Shift_Date, SWR_ID;
