-- Refreshes the shift records of employee @ClockNo on @ShiftDate (only shift @ShiftCode, or all of the day's shifts when it is empty) from
-- their activity records, as a multi-shift day is worked out: total minutes, earliest start and clock-in, latest finish and clock-out; returns affectedRows.
WITH acr AS (
    SELECT * FROM [Activity Records] WHERE ACR_Clock_No = @ClockNo AND TODATE(ACR_Shift_Date) = TODATE(@ShiftDate)
)
UPDATE Shift_Records SET
       SHR_Minutes = (SELECT IFNULL(SUM(ACR_Time), 0) FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code),
       SHR_Start_Date = (SELECT ACR_Start_Date FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_Start_Time IS NOT NULL
                          ORDER BY date(ACR_Start_Date), time(ACR_Start_Time) LIMIT 1),
       SHR_Start_Time = (SELECT ACR_Start_Time FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_Start_Time IS NOT NULL
                          ORDER BY date(ACR_Start_Date), time(ACR_Start_Time) LIMIT 1),
       SHR_Finish_Date = (SELECT ACR_Finish_Date FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_Finish_Time IS NOT NULL
                           ORDER BY date(ACR_Finish_Date) DESC, time(ACR_Finish_Time) DESC LIMIT 1),
       SHR_Finish_Time = (SELECT ACR_Finish_Time FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_Finish_Time IS NOT NULL
                           ORDER BY date(ACR_Finish_Date) DESC, time(ACR_Finish_Time) DESC LIMIT 1),
       SHR_ClockIn_Date = (SELECT ACR_ClockIn_Date FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_ClockIn_Time IS NOT NULL
                            ORDER BY date(ACR_ClockIn_Date), time(ACR_ClockIn_Time) LIMIT 1),
       SHR_ClockIn_Time = (SELECT ACR_ClockIn_Time FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_ClockIn_Time IS NOT NULL
                            ORDER BY date(ACR_ClockIn_Date), time(ACR_ClockIn_Time) LIMIT 1),
       SHR_ClockOut_Date = (SELECT ACR_ClockOut_Date FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_ClockOut_Time IS NOT NULL
                             ORDER BY date(ACR_ClockOut_Date) DESC, time(ACR_ClockOut_Time) DESC LIMIT 1),
       SHR_ClockOut_Time = (SELECT ACR_ClockOut_Time FROM acr WHERE ACR_WKD_Code = Shift_Records.SHR_WKD_Code AND ACR_ClockOut_Time IS NOT NULL
                             ORDER BY date(ACR_ClockOut_Date) DESC, time(ACR_ClockOut_Time) DESC LIMIT 1)
 WHERE SHR_Clock_No = @ClockNo AND TODATE(SHR_Shift_Date) = TODATE(@ShiftDate)
   AND (IFNULL(@ShiftCode, '') = '' OR SHR_WKD_Code = @ShiftCode);
SELECT changes() AS affectedRows;
