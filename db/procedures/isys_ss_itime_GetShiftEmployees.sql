-- Returns the employees who have a shift of Shift_Code on ShiftDate, with their rota and the shift's contracted minutes.
SELECT shr.[SHR_Clock_No] AS ClockNo, shr.[SHR_Shift_Date] AS ShiftDate, e.[EMP_ROT_Code] AS Rota_Code, shr.[SHR_WKD_Code] AS Shift_Code,
       shr.[SHR_Minutes] AS Contracted_Minutes
  FROM [Shift_Records] shr
  JOIN [Employees] e ON e.[EMP_ClockNumber] = shr.[SHR_Clock_No]
 WHERE TODATE(shr.[SHR_Shift_Date]) = TODATE(@ShiftDate) AND shr.[SHR_WKD_Code] = @Shift_Code
 ORDER BY shr.[SHR_Clock_No];
