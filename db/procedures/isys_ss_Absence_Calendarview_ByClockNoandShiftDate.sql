-- Returns the employee's calendar from STARTDATE to FINISHDATE, one entry for each day: booked absences (bold) and requested ones with their type's name and colour,
-- a plain entry for a day without one, and late days when LATENESS is 'Y'.
WITH RECURSIVE days(d) AS (
    SELECT TODATE(@STARTDATE)
    UNION ALL
    SELECT DATEADD('day', 1, d) FROM days WHERE d < TODATE(@FINISHDATE)
),
abs AS (
    SELECT r.[ABR_Clock_No] AS clk, r.[ABR_Shift_Date] AS dt, r.[ABR_Type] AS typ, r.[ABR_Code] AS code, 1 AS bold
      FROM [Absentee Records] r
     WHERE r.[ABR_Clock_No] = @ClockNo AND r.[ABR_Shift_Date] BETWEEN TODATE(@STARTDATE) AND @FINISHDATE
    UNION ALL
    SELECT q.[ABQ_Clock_No], q.[ABQ_Shift_Date], q.[ABQ_Type], q.[ABQ_Code], 0
      FROM [Absentee Request] q
     WHERE q.[ABQ_Clock_No] = @ClockNo AND q.[ABQ_Shift_Date] BETWEEN TODATE(@STARTDATE) AND @FINISHDATE
)
SELECT abs.clk AS c_CLOCKNO, abs.dt AS c_DATE,
       CASE abs.typ WHEN 'H' THEN hlt.[HLT_Name] WHEN 'S' THEN skt.[SKT_Name] WHEN 'SP' THEN skp.[SKP_Name] WHEN 'A' THEN abt.[ABT_Name] WHEN 'AP' THEN abp.[ABP_Name] END AS c_TEXT,
       CASE abs.typ WHEN 'H' THEN hlt.[HLT_Colour] WHEN 'S' THEN skt.[SKT_Colour] WHEN 'SP' THEN skp.[SKP_Colour] WHEN 'A' THEN abt.[ABT_Colour] WHEN 'AP' THEN abp.[ABP_Colour] END AS c_COLOUR,
       NULL AS c_IMAGE, abs.bold AS c_BOLD
  FROM abs
  LEFT JOIN [Holiday Types] hlt ON hlt.[HLT_Code] = abs.code
  LEFT JOIN [Sick Types] skt ON skt.[SKT_Code] = abs.code
  LEFT JOIN [Sick Paid] skp ON skp.[SKP_Code] = abs.code
  LEFT JOIN [Absence Types] abt ON abt.[ABT_Code] = abs.code
  LEFT JOIN [Absence Paid] abp ON abp.[ABP_Code] = abs.code
UNION ALL
SELECT @ClockNo, days.d, NULL, NULL, NULL, 0
  FROM days
 WHERE NOT EXISTS (SELECT 1 FROM abs WHERE TODATE(abs.dt) = days.d)
UNION ALL
SELECT dyr.[DYR_Clock_No], dyr.[DYR_Shift_Date], 'Late', NULL, NULL, 0
  FROM [Daily Records] dyr
 WHERE @LATENESS = 'Y' AND dyr.[DYR_Clock_No] = @ClockNo AND dyr.[DYR_Clocked_Late] = 'Y'
   AND dyr.[DYR_Shift_Date] BETWEEN TODATE(@STARTDATE) AND @FINISHDATE
 ORDER BY 2, 6 DESC;
