-- Returns the absences of employee @EmpClockNumber from @ShftDateFrom to @ShftDateTo: booked ones (x = 0) and requested ones (x = 1), by date.
SELECT ABR_Clock_No, ABR_Shift_Date, ABR_WKD_Code, ABR_Type, ABR_Code, ABR_Period, ABR_Code2, 0 AS x
  FROM [Absentee Records]
 WHERE ABR_Clock_No = @EmpClockNumber AND ABR_Shift_Date >= TODATE(@ShftDateFrom) AND ABR_Shift_Date < DATEADD('day', 1, TODATE(@ShftDateTo))
UNION ALL
SELECT ABQ_Clock_No, ABQ_Shift_Date, ABQ_WKD_Code, ABQ_Type, ABQ_Code, ABQ_Period, ABQ_Code2, 1
  FROM [Absentee Request]
 WHERE ABQ_Clock_No = @EmpClockNumber AND ABQ_Shift_Date >= TODATE(@ShftDateFrom) AND ABQ_Shift_Date < DATEADD('day', 1, TODATE(@ShftDateTo))
 ORDER BY 2, 8, 3;
