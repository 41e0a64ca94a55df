-- Returns the unpaid sickness types linked to company CMP_Code that are offered in self service, by name.
SELECT t.* FROM [Sick Types] t
  JOIN [Link_CMP2SKT] l ON l.[LC2SKT_SKT_Code] = t.[SKT_Code]
 WHERE l.[LC2SKT_CMP_Code] = @CMP_Code AND t.[SKT_SelfService] = 1
 ORDER BY t.[SKT_Name];
