-- Returns the company, department and sub-department of employee ClockNo.
SELECT e.[EMP_ClockNumber], e.[EMP_CMP_Code], e.[EMP_DEP_Code], e.[EMP_SUB_DEP_Code]
  FROM [Employees] e
 WHERE e.[EMP_ClockNumber] = @ClockNo;
