-- Returns, for each date from DateFrom to DateTo, the day of rota ROT_Code that falls on it (the rota cycles every ROT_Days days from ROT_Date).
WITH RECURSIVE days(d) AS (
    SELECT TODATE(@DateFrom)
    UNION ALL
    SELECT DATEADD('day', 1, d) FROM days WHERE d < TODATE(@DateTo)
)
SELECT wrd.*
  FROM days
  JOIN [Rotas] rot ON rot.[ROT_Code] = @ROT_Code AND rot.[ROT_Days] > 0
  JOIN [Working Rota Days] wrd ON wrd.[WRD_ROT_Code] = rot.[ROT_Code]
   AND wrd.[WRD_No] = ((DATEDIFF('day', TODATE(rot.[ROT_Date]), days.d) % rot.[ROT_Days]) + rot.[ROT_Days]) % rot.[ROT_Days] + 1
 ORDER BY days.d;
