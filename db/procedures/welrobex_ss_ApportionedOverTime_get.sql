-- Returns the overtime apportionment row of employee @clockNumber for shift date @shiftDate.
SELECT * FROM [Overtime Apportionment]
WHERE OTA_Clock_No = @clockNumber AND TODATE(OTA_Shift_Date) = TODATE(@shiftDate)
LIMIT 1;
