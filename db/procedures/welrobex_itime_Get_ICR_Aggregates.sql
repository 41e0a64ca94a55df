-- Returns one row per shift record from @DateFrom to @DateTo of the employees of company @CMP_Code / department @DEP_Code / sub department
-- @SDP_Code (an empty or NULL code does not filter), with the shift its rota gives that day and the holiday, absence and sick booked on it.
SELECT emp.EMP_ClockNumber, shr.SHR_WKD_Code, shr.SHR_Shift_Date, shr.SHR_Start_Time, shr.SHR_Clocked_Late, emp.EMP_ROT_Code,
       wrd.WRD_Shift AS Rota_WKD_Code, wkd.WKD_Contracted_Hours AS Rota_WKD_Contracted_Hours, wrd.WRD_No,
       h.ABR_Code AS Holiday, h.ABR_Days AS HolidayDays, h.ABR_Period AS HolidayPeriod,
       a.ABR_Code AS Absence, a.ABR_Code2 AS SubAbsence, a.ABR_Days AS AbsenceDays, a.ABR_Period AS AbsencePeriod,
       ap.ABR_Code AS AbsencePaid, ap.ABR_Code2 AS SubAbsencePaid, ap.ABR_Days AS AbsencePaidDays, ap.ABR_Period AS AbsencePaidPeriod,
       s.ABR_Code AS Sick, s.ABR_Code2 AS SubSick, s.ABR_Days AS SickDays, s.ABR_Period AS SickPeriod,
       sp.ABR_Code AS SickPaid, sp.ABR_Code2 AS SubSickPaid, sp.ABR_Days AS SickPaidDays, sp.ABR_Period AS SickPaidPeriod
  FROM Employees emp
  JOIN Shift_Records shr ON shr.SHR_Clock_No = emp.EMP_ClockNumber
   AND shr.SHR_Shift_Date >= TODATE(@DateFrom) AND shr.SHR_Shift_Date < DATEADD('day', 1, TODATE(@DateTo))
  LEFT JOIN Rotas rot ON rot.ROT_Code = emp.EMP_ROT_Code AND rot.ROT_Days > 0
  LEFT JOIN [Working Rota Days] wrd ON wrd.WRD_ROT_Code = rot.ROT_Code
   AND wrd.WRD_No = ((DATEDIFF('day', TODATE(rot.ROT_Date), shr.SHR_Shift_Date) % rot.ROT_Days) + rot.ROT_Days) % rot.ROT_Days + 1
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = wrd.WRD_Shift
  LEFT JOIN [Absentee Records] h ON h.ABR_Id = (SELECT ABR_Id FROM [Absentee Records] WHERE ABR_Clock_No = shr.SHR_Clock_No
       AND ABR_Shift_Date = shr.SHR_Shift_Date AND IFNULL(ABR_WKD_Code, shr.SHR_WKD_Code) = shr.SHR_WKD_Code AND ABR_Type = 'H' ORDER BY ABR_Id LIMIT 1)
  LEFT JOIN [Absentee Records] a ON a.ABR_Id = (SELECT ABR_Id FROM [Absentee Records] WHERE ABR_Clock_No = shr.SHR_Clock_No
       AND ABR_Shift_Date = shr.SHR_Shift_Date AND IFNULL(ABR_WKD_Code, shr.SHR_WKD_Code) = shr.SHR_WKD_Code AND ABR_Type = 'A' ORDER BY ABR_Id LIMIT 1)
  LEFT JOIN [Absentee Records] ap ON ap.ABR_Id = (SELECT ABR_Id FROM [Absentee Records] WHERE ABR_Clock_No = shr.SHR_Clock_No
       AND ABR_Shift_Date = shr.SHR_Shift_Date AND IFNULL(ABR_WKD_Code, shr.SHR_WKD_Code) = shr.SHR_WKD_Code AND ABR_Type = 'AP' ORDER BY ABR_Id LIMIT 1)
  LEFT JOIN [Absentee Records] s ON s.ABR_Id = (SELECT ABR_Id FROM [Absentee Records] WHERE ABR_Clock_No = shr.SHR_Clock_No
       AND ABR_Shift_Date = shr.SHR_Shift_Date AND IFNULL(ABR_WKD_Code, shr.SHR_WKD_Code) = shr.SHR_WKD_Code AND ABR_Type = 'S' ORDER BY ABR_Id LIMIT 1)
  LEFT JOIN [Absentee Records] sp ON sp.ABR_Id = (SELECT ABR_Id FROM [Absentee Records] WHERE ABR_Clock_No = shr.SHR_Clock_No
       AND ABR_Shift_Date = shr.SHR_Shift_Date AND IFNULL(ABR_WKD_Code, shr.SHR_WKD_Code) = shr.SHR_WKD_Code AND ABR_Type = 'SP' ORDER BY ABR_Id LIMIT 1)
 WHERE (IFNULL(@CMP_Code, '') = '' OR TRIM(emp.EMP_CMP_Code) = TRIM(@CMP_Code) COLLATE NOCASE)
   AND (IFNULL(@DEP_Code, '') = '' OR TRIM(emp.EMP_DEP_Code) = TRIM(@DEP_Code) COLLATE NOCASE)
   AND (IFNULL(@SDP_Code, '') = '' OR TRIM(emp.EMP_SUB_DEP_Code) = TRIM(@SDP_Code) COLLATE NOCASE)
 ORDER BY emp.EMP_ClockNumber, shr.SHR_Shift_Date, shr.SHR_SeqNo;
