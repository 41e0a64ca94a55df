-- Returns the Admin_Company setting admKey of the company of employee clockNo.
SELECT a.[ADM_Key], a.[ADM_Value]
  FROM [Admin_Company] a
  JOIN [Employees] e ON e.[EMP_CMP_Code] = a.[ADM_CMP_Code]
 WHERE e.[EMP_ClockNumber] = @clockNo AND a.[ADM_Key] = @admKey
 LIMIT 1;
