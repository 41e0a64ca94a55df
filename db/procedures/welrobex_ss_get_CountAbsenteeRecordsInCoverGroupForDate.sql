-- Returns in Booked the number of employees of the group's level (@GroupLevel, @GroupLevelCode) absent on @ShiftDate on a shift of cover group @GroupId.
SELECT COUNT(DISTINCT ABR_Clock_No) AS Booked
FROM [Absentee Records]
INNER JOIN Employees ON EMP_ClockNumber = ABR_Clock_No
INNER JOIN [Group Cover Working Days] ON GCW_GPC_Id = @GroupId AND GCW_Code = ABR_WKD_Code
WHERE TODATE(ABR_Shift_Date) = TODATE(@ShiftDate)
  AND TRIM(CASE TRIM(@GroupLevel) WHEN 'SDP' THEN EMP_SUB_DEP_Code WHEN 'DEP' THEN EMP_DEP_Code ELSE EMP_CMP_Code END) = TRIM(@GroupLevelCode) COLLATE NOCASE;
