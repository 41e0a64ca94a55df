-- Returns, for rota @RotaCode and each rotation under it (ROT_RotationParentRota), one row a day for one cycle (ROT_Days days) from
-- @StartDate: the rota day number (the rota cycles from ROT_Date), its shift, and whether that shift (Working Days) is contracted.
WITH RECURSIVE days(n) AS (
    SELECT 0
    UNION ALL
    SELECT n + 1 FROM days WHERE n + 1 < (SELECT MAX(ROT_Days) FROM Rotas WHERE ROT_Code = @RotaCode OR ROT_RotationParentRota = @RotaCode)
),
rd AS (
    SELECT rot.ROT_Code, rot.ROT_RotationLevel, rot.ROT_RotationLevelAlias, DATEADD(day, d.n, TODATE(@StartDate)) AS ShiftDate,
           ((DATEDIFF(day, TODATE(rot.ROT_Date), DATEADD(day, d.n, TODATE(@StartDate))) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1 AS WRD_No
      FROM Rotas rot
      JOIN days d ON d.n < rot.ROT_Days
     WHERE (rot.ROT_Code = @RotaCode OR rot.ROT_RotationParentRota = @RotaCode) AND rot.ROT_Days > 0
)
SELECT rd.ROT_Code, rd.ROT_RotationLevelAlias, rd.ShiftDate, wrd.WRD_Shift, rd.WRD_No,
       CASE WHEN wkd.WKD_Contracted = 'Y' THEN 'Y' ELSE 'N' END AS Is_Contracted
  FROM rd
  LEFT JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rd.ROT_Code AND wrd.WRD_No = rd.WRD_No
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = wrd.WRD_Shift
 ORDER BY IFNULL(rd.ROT_RotationLevel, 0), rd.ROT_Code, rd.ShiftDate;
