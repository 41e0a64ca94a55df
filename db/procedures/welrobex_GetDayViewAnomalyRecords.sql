-- Returns the anomalies (exceptions) of employee @EmpClockNumber on shift date @ShiftDate (yyyyMMdd) with their type's name, in time order.
SELECT exc.EXC_Code, exc.EXC_EXT_Code, exc.EXC_Clock_No, exc.EXC_Raise, exc.EXC_Date, exc.EXC_Time, exc.EXC_Detail, exc.EXC_Shift_Date,
       exc.EXC_WKD_Code AS WKD_Code, ext.EXT_Name
  FROM Exceptions exc
  LEFT JOIN [Exception Types] ext ON ext.EXT_Code = exc.EXC_EXT_Code
 WHERE exc.EXC_Clock_No = @EmpClockNumber
   AND TODATE(exc.EXC_Shift_Date) = substr(@ShiftDate, 1, 4) || '-' || substr(@ShiftDate, 5, 2) || '-' || substr(@ShiftDate, 7, 2) || ' 00:00:00'
 ORDER BY date(exc.EXC_Date), time(exc.EXC_Time), exc.EXC_Code;
