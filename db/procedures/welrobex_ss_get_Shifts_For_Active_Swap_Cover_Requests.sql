-- Returns the shifts of the swap/cover requests of @ClockNo on @ShiftDate that are still active (latest status not closed).
SELECT Shift_Swap_Request_Shift.* FROM Shift_Swap_Request_Shift
INNER JOIN Shift_Swap_Requests ON SWR_ID = SWS_SWR_Id
WHERE SWR_Clock_No = @ClockNo AND TODATE(SWR_Shift_Date) = TODATE(@ShiftDate)
  AND IFNULL((SELECT SWH_Status FROM Shift_Swap_Requests_History WHERE SWH_SWR_Id = SWR_ID
              ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1), '') COLLATE NOCASE NOT IN ('Processed', 'Declined', 'Cancelled', 'Failed');
