-- Returns the shifts that rota @RotaCode sets for the day of @ShiftDate (the rota cycles every ROT_Days days from ROT_Date), in sequence order:
-- the day's Working_Day_Shifts, or its single WRD_Shift when it has none, with times, tolerances and overtime groups.
WITH rd AS (
    SELECT wrd.*
      FROM Rotas rot
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), TODATE(@ShiftDate)) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
     WHERE rot.ROT_Code = @RotaCode AND rot.ROT_Days > 0
),
shifts AS (
    SELECT COALESCE(wds.WDS_WKD_Code, rd.WRD_Shift) AS WKD_Code, COALESCE(wds.WDS_SeqNo, 1) AS SeqNo,
           wds.WDS_Tolerance_Before AS Tol_Before, wds.WDS_Tolerance_After AS Tol_After, rd.WRD_OGD_Code, rd.WRD_Shift_Assignment_Type
      FROM rd
      LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = rd.WRD_ROT_Code AND wds.WDS_WRD_No = rd.WRD_No
)
SELECT s.SeqNo AS Shift_SeqNo, s.Tol_Before AS Shift_Tolerance_Before, s.Tol_After AS Shift_Tolerance_After, s.WKD_Code AS Shift_WKD_Code,
       date(@ShiftDate) || ' ' || IFNULL(time(wkd.WKD_Start), '00:00:00') AS Shift_StartTime,
       date(@ShiftDate, CASE WHEN time(wkd.WKD_Finish) <= time(wkd.WKD_Start) THEN '+1 day' ELSE '+0 day' END) || ' ' || IFNULL(time(wkd.WKD_Finish), '00:00:00') AS Shift_FinishTime,
       wkd.WKD_OVG_Code AS Shift_OT_Group_Code, s.WRD_OGD_Code AS Day_OT_Group_Code, IFNULL(NULLIF(TRIM(s.WRD_Shift_Assignment_Type), ''), 'S') AS Day_Assignment_Type
  FROM shifts s
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = s.WKD_Code
 WHERE IFNULL(TRIM(s.WKD_Code), '') <> ''
 ORDER BY s.SeqNo, Shift_StartTime;
