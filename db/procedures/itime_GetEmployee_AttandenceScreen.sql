-- Returns the attendance grid from @StartDate to @FinishDate: one row per employee, day and shift of the day's shift set (shift records,
-- else the RSA slot's shifts, else the rota's; a day without shift gives one row), with the daily record, names, absence counts and times.
-- Employees are those of @cCmp/@cDep/@cSDep/@cCos (empty: all) not left before @StartDate; unless @AllEmployees = 1 only those that user
-- @Username may see. With @WD_WP = 1 WKD_Code is the day's working plan day instead of the rota's shift. Sorted by @cboSortField (default surname).
WITH RECURSIVE days(d) AS (
    SELECT TODATE(@StartDate)
    UNION ALL
    SELECT DATEADD('day', 1, d) FROM days WHERE d < TODATE(@FinishDate)
),
emps AS (
    SELECT e.* FROM Employees e
     WHERE (e.EMP_Left_Date IS NULL OR e.EMP_Left_Date >= TODATE(@StartDate))
       AND (IFNULL(@cCmp, '') = '' OR TRIM(e.EMP_CMP_Code) = TRIM(@cCmp) COLLATE NOCASE)
       AND (IFNULL(@cDep, '') = '' OR TRIM(e.EMP_DEP_Code) = TRIM(@cDep) COLLATE NOCASE)
       AND (IFNULL(@cSDep, '') = '' OR TRIM(e.EMP_SUB_DEP_Code) = TRIM(@cSDep) COLLATE NOCASE)
       AND (IFNULL(@cCos, '') = '' OR TRIM(e.EMP_CC_Code) = TRIM(@cCos) COLLATE NOCASE)
       AND (@AllEmployees = 1 OR EXISTS (SELECT 1 FROM Users WHERE USR_Name = @Username AND (USR_Administrator = 'Y' OR USR_Employees = 'Y'))
            OR EXISTS (SELECT 1 FROM [User Permissions] WHERE USP_Name = @Username
                       AND ((USP_Type = 'CMP' AND USP_Code = e.EMP_CMP_Code) OR (USP_Type = 'DEP' AND USP_Code = e.EMP_DEP_Code)
                         OR (USP_Type = 'SDP' AND USP_Code = e.EMP_SUB_DEP_Code) OR (USP_Type = 'CC' AND USP_Code = e.EMP_CC_Code)
                         OR (USP_Type = 'EMP' AND USP_Code = CAST(e.EMP_ClockNumber AS TEXT)))))
),
rsa AS (
    SELECT e.EMP_ClockNumber AS ClockNo, days.d, wrd.WRD_ROT_Code, wrd.WRD_No, wrd.WRD_Shift
      FROM emps e
      JOIN days
      JOIN Employee_Positions epo ON epo.EPO_EMP_ClockNumber = e.EMP_ClockNumber AND TODATE(epo.EPO_Start_Date) <= days.d
       AND (epo.EPO_Left_Date IS NULL OR epo.EPO_Left_Date >= days.d)
      JOIN Slots slo ON slo.SLO_Id = epo.EPO_SLO_Id AND (slo.SLO_Active_Date_Start IS NULL OR TODATE(slo.SLO_Active_Date_Start) <= days.d)
       AND (slo.SLO_Active_Date_Finish IS NULL OR slo.SLO_Active_Date_Finish >= days.d)
      JOIN Rotas rot ON rot.ROT_Code = slo.SLO_ROT_Code AND rot.ROT_Days > 0
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), days.d) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
),
rota AS (
    SELECT e.EMP_ClockNumber AS ClockNo, days.d, wrd.WRD_ROT_Code, wrd.WRD_No, wrd.WRD_Shift
      FROM emps e
      JOIN days
      JOIN Rotas rot ON rot.ROT_Code = COALESCE((SELECT rc.ROT_Code FROM [Rota Change] rc WHERE rc.EMP_Clocknumber = e.EMP_ClockNumber
                                                  AND TODATE(rc.StartDate) <= days.d ORDER BY rc.StartDate DESC LIMIT 1), e.EMP_ROT_Code)
       AND rot.ROT_Days > 0
      JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
       AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), days.d) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
),
sched AS (
    SELECT '2-RSA' AS Source, * FROM rsa
    UNION ALL
    SELECT '3-ROT', * FROM rota r WHERE NOT EXISTS (SELECT 1 FROM rsa WHERE rsa.ClockNo = r.ClockNo AND rsa.d = r.d)
),
planned AS (
    SELECT s.Source, s.ClockNo, s.d, COALESCE(wds.WDS_WKD_Code, s.WRD_Shift) AS WKD_Code, COALESCE(wds.WDS_SeqNo, 1) AS SeqNo
      FROM sched s
      LEFT JOIN Working_Day_Shifts wds ON wds.WDS_WRD_ROT_Code = s.WRD_ROT_Code AND wds.WDS_WRD_No = s.WRD_No
     WHERE IFNULL(TRIM(COALESCE(wds.WDS_WKD_Code, s.WRD_Shift)), '') <> ''
),
shifts AS (
    SELECT p.Source, p.ClockNo, p.d, p.WKD_Code, p.SeqNo, NULL AS Minutes, 'N' AS WasWorked, 'N' AS WasClocked
      FROM planned p
     WHERE NOT EXISTS (SELECT 1 FROM Shift_Records WHERE SHR_Clock_No = p.ClockNo AND TODATE(SHR_Shift_Date) = p.d)
    UNION ALL
    SELECT '1-SHR', shr.SHR_Clock_No, days.d, shr.SHR_WKD_Code, shr.SHR_SeqNo, shr.SHR_Minutes,
           CASE WHEN shr.SHR_Start_Time IS NOT NULL THEN 'Y' ELSE 'N' END, CASE WHEN shr.SHR_ClockIn_Time IS NOT NULL THEN 'Y' ELSE 'N' END
      FROM emps e
      JOIN days
      JOIN Shift_Records shr ON shr.SHR_Clock_No = e.EMP_ClockNumber AND TODATE(shr.SHR_Shift_Date) = days.d
),
grid AS (
    SELECT e.EMP_ClockNumber AS ClockNo, days.d, sh.Source, sh.WKD_Code AS Shift_Code, sh.SeqNo, sh.Minutes, sh.WasWorked, sh.WasClocked,
           COUNT(sh.WKD_Code) OVER (PARTITION BY e.EMP_ClockNumber, days.d) AS multicount
      FROM emps e
      JOIN days
      LEFT JOIN shifts sh ON sh.ClockNo = e.EMP_ClockNumber AND sh.d = days.d
)
SELECT e.EMP_ClockNumber, g.d AS Shift_Date, e.EMP_Forename, e.EMP_Surname,
       dyr.DYR_WKD_Code, dyr.DYR_Shift_Date, dyr.DYR_Start_Time, dyr.DYR_Clocked_Late, dyr.DYR_Time, e.EMP_ROT_Code, dyr.DYR_Start_Date,
       rot.ROT_Name, cmp.CMP_Name, dep.DEP_Name, sdp.SDP_Name, cc.CC_Name, act.ACT_Name,
       (SELECT COUNT(*) FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d) AS ABR_COUNT,
       (SELECT COUNT(*) FROM [Absentee Request] WHERE ABQ_Clock_No = e.EMP_ClockNumber AND TODATE(ABQ_Shift_Date) = g.d) AS ABQ_COUNT,
       (SELECT ABR_Code FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'H' ORDER BY ABR_Id LIMIT 1) AS Holiday,
       (SELECT IFNULL(SUM(ABR_Time), 0) FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'H') AS H_Time,
       (SELECT ABR_Code FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'A' ORDER BY ABR_Id LIMIT 1) AS Absence,
       (SELECT IFNULL(SUM(ABR_Time), 0) FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'A') AS A_Time,
       (SELECT ABR_Code FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'AP' ORDER BY ABR_Id LIMIT 1) AS AbsencePaid,
       (SELECT IFNULL(SUM(ABR_Time), 0) FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'AP') AS Ap_Time,
       (SELECT ABR_Code FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'S' ORDER BY ABR_Id LIMIT 1) AS Sick,
       (SELECT IFNULL(SUM(ABR_Time), 0) FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'S') AS S_Time,
       (SELECT ABR_Code FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'SP' ORDER BY ABR_Id LIMIT 1) AS SickPaid,
       (SELECT IFNULL(SUM(ABR_Time), 0) FROM [Absentee Records] WHERE ABR_Clock_No = e.EMP_ClockNumber AND TODATE(ABR_Shift_Date) = g.d AND ABR_Type = 'SP') AS Sp_Time,
       CASE WHEN @WD_WP = 1 THEN (SELECT WPR_WPD_Code FROM [Working Plan Records] WHERE WPR_Clock_No = e.EMP_ClockNumber AND TODATE(WPR_Shift_Date) = g.d ORDER BY WPR_Id LIMIT 1)
            ELSE (SELECT s.WRD_Shift FROM sched s WHERE s.ClockNo = e.EMP_ClockNumber AND s.d = g.d LIMIT 1) END AS WKD_Code,
       (SELECT w.WKD_Contracted_Hours FROM sched s JOIN [Working Days] w ON w.WKD_Code = s.WRD_Shift WHERE s.ClockNo = e.EMP_ClockNumber AND s.d = g.d LIMIT 1) AS WKD_Contracted_Hours,
       e.EMP_CMP_Code, e.EMP_DEP_Code, e.EMP_SUB_DEP_Code, e.EMP_CC_Code, e.EMP_ACT_Code,
       g.Source, g.Shift_Code,
       CASE WHEN wkd.WKD_Contracted_Mins > 0 THEN wkd.WKD_Contracted_Mins
            ELSE IFNULL(CAST(strftime('%H', wkd.WKD_Contracted_Hours) AS INTEGER) * 60 + CAST(strftime('%M', wkd.WKD_Contracted_Hours) AS INTEGER), 0) END AS Contracted_Minutes,
       g.WasWorked AS Shift_WasWorked, g.multicount, g.WasClocked AS Shift_WasClocked,
       COALESCE(g.Minutes, CASE WHEN wkd.WKD_Contracted_Mins > 0 THEN wkd.WKD_Contracted_Mins
            ELSE IFNULL(CAST(strftime('%H', wkd.WKD_Contracted_Hours) AS INTEGER) * 60 + CAST(strftime('%M', wkd.WKD_Contracted_Hours) AS INTEGER), 0) END) AS Shift_Minutes,
       CASE WHEN g.Source = '1-SHR' AND NOT EXISTS (SELECT 1 FROM planned p WHERE p.ClockNo = g.ClockNo AND p.d = g.d AND p.WKD_Code = g.Shift_Code COLLATE NOCASE)
            THEN 1 ELSE 0 END AS Was_Rescheduled
  FROM grid g
  JOIN emps e ON e.EMP_ClockNumber = g.ClockNo
  LEFT JOIN [Daily Records] dyr ON dyr.DYR_Clock_No = e.EMP_ClockNumber AND TODATE(dyr.DYR_Shift_Date) = g.d
  LEFT JOIN Rotas rot ON rot.ROT_Code = e.EMP_ROT_Code
  LEFT JOIN Companies cmp ON cmp.CMP_Code = e.EMP_CMP_Code
  LEFT JOIN Departments dep ON dep.DEP_Code = e.EMP_DEP_Code
  LEFT JOIN [Sub Departments] sdp ON sdp.SDP_Code = e.EMP_SUB_DEP_Code
  LEFT JOIN [Cost Centres] cc ON cc.CC_Code = e.EMP_CC_Code
  LEFT JOIN Activities act ON act.ACT_Code = e.EMP_ACT_Code
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = g.Shift_Code
 ORDER BY CASE @cboSortField WHEN 'EMP_ClockNumber' THEN printf('%012d', e.EMP_ClockNumber) WHEN 'EMP_Forename' THEN e.EMP_Forename
                             WHEN 'EMP_Badge_Id' THEN e.EMP_Badge_Id WHEN 'EMP_Payroll_No' THEN e.EMP_Payroll_No ELSE e.EMP_Surname END COLLATE NOCASE,
          e.EMP_Surname, e.EMP_Forename, e.EMP_ClockNumber, g.d, g.SeqNo;
