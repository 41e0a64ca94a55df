-- Clears the worked data of employee @Clear_ClockNo on day @Clear_ShiftDate (yyyyMMdd) so the day can be worked out again: removes its activity
-- and daily overtime records and resets the worked times and totals of its shift records and daily record (the clockings stay); returns affectedRows.
DELETE FROM [Activity Records] WHERE ACR_Clock_No = @Clear_ClockNo
   AND TODATE(ACR_Shift_Date) = substr(@Clear_ShiftDate, 1, 4) || '-' || substr(@Clear_ShiftDate, 5, 2) || '-' || substr(@Clear_ShiftDate, 7, 2) || ' 00:00:00';
DELETE FROM [Overtime Daily] WHERE OTD_Clock_No = @Clear_ClockNo
   AND TODATE(OTD_Shift_Date) = substr(@Clear_ShiftDate, 1, 4) || '-' || substr(@Clear_ShiftDate, 5, 2) || '-' || substr(@Clear_ShiftDate, 7, 2) || ' 00:00:00';
UPDATE Shift_Records SET SHR_Minutes = 0, SHR_Clocked_Late = 'N', SHR_Bonus = 0, SHR_Start_Date = NULL, SHR_Start_Time = NULL,
       SHR_Finish_Date = NULL, SHR_Finish_Time = NULL, SHR_ClockIn_Date = NULL, SHR_ClockIn_Time = NULL, SHR_ClockOut_Date = NULL, SHR_ClockOut_Time = NULL
 WHERE SHR_Clock_No = @Clear_ClockNo
   AND TODATE(SHR_Shift_Date) = substr(@Clear_ShiftDate, 1, 4) || '-' || substr(@Clear_ShiftDate, 5, 2) || '-' || substr(@Clear_ShiftDate, 7, 2) || ' 00:00:00';
UPDATE [Daily Records] SET DYR_Time = 0, DYR_Clocked_Late = 'N', DYR_Missed_Clocking = NULL, DYR_Bonus = 0, DYR_ShiftBonus = 0,
       DYR_Start_Date = NULL, DYR_Start_Time = NULL, DYR_Finish_Date = NULL, DYR_Finish_Time = NULL,
       DYR_ClockIn_Date = NULL, DYR_ClockIn_Time = NULL, DYR_ClockOut_Date = NULL, DYR_ClockOut_Time = NULL
 WHERE DYR_Clock_No = @Clear_ClockNo
   AND TODATE(DYR_Shift_Date) = substr(@Clear_ShiftDate, 1, 4) || '-' || substr(@Clear_ShiftDate, 5, 2) || '-' || substr(@Clear_ShiftDate, 7, 2) || ' 00:00:00';
SELECT changes() AS affectedRows;
