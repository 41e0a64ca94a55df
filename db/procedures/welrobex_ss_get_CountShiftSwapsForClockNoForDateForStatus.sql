-- Returns in ShiftSwaps the number of requests raised by @ClockNo for shift date @Date whose latest history status is @Status.
SELECT COUNT(*) AS ShiftSwaps FROM Shift_Swap_Requests
WHERE SWR_Clock_No = @ClockNo AND TODATE(SWR_Shift_Date) = TODATE(@Date)
  AND (SELECT SWH_Status FROM Shift_Swap_Requests_History WHERE SWH_SWR_Id = SWR_ID
       ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1) = @Status COLLATE NOCASE;
