-- Returns the shift of employee @ClockNo on @Date as each source gives it: the daily record, the rota of the latest processed rota change
-- (History), the rota of the latest pending rota change (Scheduled) and the employee's own rota, with each rota's day number and contracted hours.
WITH emp AS (
    SELECT e.EMP_ClockNumber, e.EMP_ROT_Code AS Employee_Rota,
           (SELECT ROT_Code FROM [Rota Change] WHERE EMP_Clocknumber = e.EMP_ClockNumber AND RC_Processed = 1 AND TODATE(StartDate) <= TODATE(@Date)
             ORDER BY StartDate DESC LIMIT 1) AS History_Rota,
           (SELECT ROT_Code FROM [Rota Change] WHERE EMP_Clocknumber = e.EMP_ClockNumber AND IFNULL(RC_Processed, 0) = 0 AND TODATE(StartDate) <= TODATE(@Date)
             ORDER BY StartDate DESC LIMIT 1) AS Scheduled_Rota
      FROM Employees e
     WHERE e.EMP_ClockNumber = @ClockNo
),
days AS (
    -- The rota day of @Date for each rota (the rota cycles every ROT_Days days from ROT_Date).
    SELECT rot.ROT_Code, wrd.WRD_No, wrd.WRD_Shift, wkd.WKD_Contracted_Hours
      FROM Rotas rot
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), TODATE(@Date)) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
      LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = wrd.WRD_Shift
     WHERE rot.ROT_Days > 0
)
SELECT emp.History_Rota AS History_Rota_Code, emp.Scheduled_Rota AS Scheduled_Rota_Code, emp.Employee_Rota AS Employee_Rota_Code,
       dyr.DYR_WKD_Code AS Daily_Shift_Code, h.WRD_Shift AS History_Shift_Code, s.WRD_Shift AS Scheduled_Shift_Code, e.WRD_Shift AS Employee_Shift_Code,
       dyr.DYR_Shift_Date AS Daily_Shift_Date, dyr.DYR_Start_Date AS Daily_Start_Date, dyr.DYR_Start_Time AS Daily_Start_Time, dyr.DYR_Time AS Daily_Time,
       e.WKD_Contracted_Hours AS Employee_Contracted_Hours, s.WKD_Contracted_Hours AS Scheduled_Contracted_Hours,
       h.WKD_Contracted_Hours AS History_Contracted_Hours, dwkd.WKD_Contracted_Hours AS Daily_Contracted_Hours,
       (SELECT d.WRD_No FROM days d WHERE d.ROT_Code = COALESCE(emp.History_Rota, emp.Scheduled_Rota, emp.Employee_Rota)) AS Daily_WKD_No,
       s.WRD_No AS Scheduled_WKD_No, h.WRD_No AS History_WKD_No
  FROM emp
  LEFT JOIN [Daily Records] dyr ON dyr.DYR_Clock_No = emp.EMP_ClockNumber AND TODATE(dyr.DYR_Shift_Date) = TODATE(@Date)
  LEFT JOIN [Working Days] dwkd ON dwkd.WKD_Code = dyr.DYR_WKD_Code
  LEFT JOIN days h ON h.ROT_Code = emp.History_Rota
  LEFT JOIN days s ON s.ROT_Code = emp.Scheduled_Rota
  LEFT JOIN days e ON e.ROT_Code = emp.Employee_Rota;
