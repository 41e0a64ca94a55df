-- Returns the unpaid absence types linked to company CMP_Code that are offered in self service, by name.
SELECT t.* FROM [Absence Types] t
  JOIN [Link_CMP2ABT] l ON l.[LC2ABT_ABT_Code] = t.[ABT_Code]
 WHERE l.[LC2ABT_CMP_Code] = @CMP_Code AND t.[ABT_SelfService] = 1
 ORDER BY t.[ABT_Name];
