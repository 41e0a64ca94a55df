-- Returns the paid absence types linked to company CMP_Code that are offered in self service, by name.
SELECT t.* FROM [Absence Paid] t
  JOIN [Link_CMP2ABP] l ON l.[LC2ABP_ABP_Code] = t.[ABP_Code]
 WHERE l.[LC2ABP_CMP_Code] = @CMP_Code AND t.[ABP_SelfService] = 1
 ORDER BY t.[ABP_Name];
