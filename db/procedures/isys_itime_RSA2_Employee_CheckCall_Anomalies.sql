-- Returns the check calls of employee @ClockNo due on @DateFrom..@DateTo (whole days), in time order: completed when the employee clocked
-- within the window, missed when the window closed without one, raised when an anomaly (exception) is tied to it; the site is the
-- group of the due time.
SELECT IFNULL(ccd.CCD_EXC_Code, 0) AS Event_EXC_Code,
       CASE WHEN ISNUMERIC(exc.EXC_EXT_Code) = 1 THEN CAST(exc.EXC_EXT_Code AS INTEGER) ELSE 0 END AS Event_Type_Code,
       ccd.CCD_DueTime AS Event_Time,
       COALESCE(ext.EXT_Name, ccp.CCP_Description) AS Event_Description,
       'Y' AS Event_Is_Expected,
       CASE WHEN clk.Done IS NOT NULL THEN 'Y' ELSE 'N' END AS Event_Is_Completed,
       CASE WHEN clk.Done IS NULL AND ccd.CCD_DueTimeLate < GETDATE() THEN 'Y' ELSE 'N' END AS Event_Was_Missed,
       CASE WHEN exc.EXC_Code IS NOT NULL THEN 'Y' ELSE 'N' END AS Event_Is_Raised,
       ccd.CCD_DueTimeEarly AS DueTime_Tolerance_Start,
       ccd.CCD_DueTimeLate AS DueTime_Tolerance_Finish,
       ccd.CCD_Group_Id AS Site_Code
  FROM Check_Call_DueTimes ccd
  LEFT JOIN Check_Call_Pattern ccp ON ccp.CCP_Id = ccd.CCD_CCP_Id
  LEFT JOIN Exceptions exc ON exc.EXC_Code = ccd.CCD_EXC_Code
  LEFT JOIN [Exception Types] ext ON ext.EXT_Code = exc.EXC_EXT_Code
  LEFT JOIN (SELECT ccd2.CCD_Id AS Done
               FROM Check_Call_DueTimes ccd2
               JOIN [Clocking Records] c ON c.CLK_Clock_No = ccd2.CCD_ClockNo
                AND date(c.CLK_Date) || ' ' || time(c.CLK_Time) BETWEEN ccd2.CCD_DueTimeEarly AND ccd2.CCD_DueTimeLate
              GROUP BY ccd2.CCD_Id) clk ON clk.Done = ccd.CCD_Id
 WHERE ccd.CCD_ClockNo = @ClockNo
   AND TODATE(ccd.CCD_DueTime) BETWEEN TODATE(@DateFrom) AND TODATE(@DateTo)
 ORDER BY ccd.CCD_DueTime, ccd.CCD_Id;
