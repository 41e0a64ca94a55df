-- Returns the other current employees in a cover group of type gpcType that applies, on shiftdate, to employee ClockNo (groups set at company, department or sub-department level).
SELECT DISTINCT o.[EMP_ClockNumber], o.[EMP_Forename], o.[EMP_Surname], o.[EMP_Email]
  FROM [Employees] e
  JOIN [Group Cover] g
    ON g.[GPC_Type] = @gpcType
   AND (g.[GPC_DateFrom] IS NULL OR g.[GPC_DateFrom] <= @shiftdate)
   AND (g.[GPC_DateTo] IS NULL OR g.[GPC_DateTo] >= TODATE(@shiftdate))
   AND ((TRIM(g.[GPC_Level]) = 'CMP' COLLATE NOCASE AND TRIM(g.[GPC_Level_Code]) = TRIM(e.[EMP_CMP_Code]) COLLATE NOCASE)
     OR (TRIM(g.[GPC_Level]) = 'DEP' COLLATE NOCASE AND TRIM(g.[GPC_Level_Code]) = TRIM(e.[EMP_DEP_Code]) COLLATE NOCASE)
     OR (TRIM(g.[GPC_Level]) = 'SDP' COLLATE NOCASE AND TRIM(g.[GPC_Level_Code]) = TRIM(e.[EMP_SUB_DEP_Code]) COLLATE NOCASE))
  JOIN [Employees] o
    ON o.[EMP_ClockNumber] <> e.[EMP_ClockNumber]
   AND (o.[EMP_Left_Date] IS NULL OR o.[EMP_Left_Date] >= TODATE(@shiftdate))
   AND ((TRIM(g.[GPC_Level]) = 'CMP' COLLATE NOCASE AND TRIM(g.[GPC_Level_Code]) = TRIM(o.[EMP_CMP_Code]) COLLATE NOCASE)
     OR (TRIM(g.[GPC_Level]) = 'DEP' COLLATE NOCASE AND TRIM(g.[GPC_Level_Code]) = TRIM(o.[EMP_DEP_Code]) COLLATE NOCASE)
     OR (TRIM(g.[GPC_Level]) = 'SDP' COLLATE NOCASE AND TRIM(g.[GPC_Level_Code]) = TRIM(o.[EMP_SUB_DEP_Code]) COLLATE NOCASE))
 WHERE e.[EMP_ClockNumber] = @ClockNo
 ORDER BY o.[EMP_Surname], o.[EMP_Forename];
