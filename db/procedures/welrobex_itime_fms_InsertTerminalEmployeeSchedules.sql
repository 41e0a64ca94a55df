-- Adds the missing Terminal_ClockNumbers rows of terminal @TER_Code: one per employee (person type 1) of a terminal group of the terminal and
-- access level of the employee's access profile that reaches the terminal (directly or through its zones); @ClockNo / @PersonType, when given,
-- limit it to that employee / person type. Returns an empty @Error.
INSERT INTO Terminal_ClockNumbers (TCN_TER_Code, TCN_ClockNumber, TCN_PersonType, TCN_ACS_Code, TCN_PAE_ID, TCN_LastUpdate)
SELECT DISTINCT ter.TER_Code, emp.EMP_ClockNumber, 1, apl.APL_ACS_Code, NULL, datetime('now', 'localtime')
  FROM Terminals ter
  JOIN Link_TEG2TER lt ON lt.LT2T_TER_Code = ter.TER_Code
  JOIN Employees emp ON emp.EMP_TEG_Code = lt.LT2T_TEG_Code
  JOIN Access_Profile_Levels apl ON apl.APL_ACP_Code = emp.EMP_ACP_Code AND apl.APL_Active = 1
  JOIN [Access Level Details] ald ON ald.ALD_ACS_Code = apl.APL_ACS_Code
   AND (ald.ALD_TER_Code = ter.TER_Code OR (ald.ALD_ZON_Code IS NOT NULL AND ald.ALD_ZON_Code IN (ter.TER_ZON_Code1, ter.TER_ZON_Code2)))
 WHERE ter.TER_Code = @TER_Code
   AND (@ClockNo IS NULL OR emp.EMP_ClockNumber = @ClockNo)
   AND (@PersonType IS NULL OR @PersonType = 1)
   AND NOT EXISTS (SELECT 1 FROM Terminal_ClockNumbers tcn WHERE tcn.TCN_TER_Code = ter.TER_Code AND tcn.TCN_ClockNumber = emp.EMP_ClockNumber
                   AND tcn.TCN_PersonType = 1 AND tcn.TCN_ACS_Code = apl.APL_ACS_Code);
SELECT '' AS Error;
