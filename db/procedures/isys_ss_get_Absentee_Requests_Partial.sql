-- Returns the absentee requests of type @abqType (H, Sp, S, Ap, A) of employee @clockno from @dateFrom to @dateTo, each with the
-- entitlement grid of its code (GridID: the code itself for holidays, else the type's grid id; 0 for the group row).
SELECT IFNULL(CASE abq.ABQ_Type
           WHEN 'H'  THEN abq.ABQ_Code
           WHEN 'Sp' THEN (SELECT SKP_Grid_Id FROM [Sick Paid] WHERE SKP_Code = abq.ABQ_Code)
           WHEN 'S'  THEN (SELECT SKT_Grid_Id FROM [Sick Types] WHERE SKT_Code = abq.ABQ_Code)
           WHEN 'Ap' THEN (SELECT ABP_Grid_Id FROM [Absence Paid] WHERE ABP_Code = abq.ABQ_Code)
           WHEN 'A'  THEN (SELECT ABT_Grid_Id FROM [Absence Types] WHERE ABT_Code = abq.ABQ_Code)
       END, 0) AS GridID,
       abq.ABQ_Id, abq.ABQ_Clock_No, abq.ABQ_Shift_Date, abq.ABQ_Type, abq.ABQ_Code, abq.ABQ_Days, abq.ABQ_Period, abq.ABQ_Flag,
       IFNULL(abq.ABQ_Time, 0) AS ABQ_Time, IFNULL(abq.ABQ_Time_Unpaid, 0) AS ABQ_Time_Unpaid
  FROM [Absentee Request] abq
 WHERE abq.ABQ_Clock_No = @clockno AND abq.ABQ_Type = @abqType
   AND TODATE(abq.ABQ_Shift_Date) BETWEEN TODATE(@dateFrom) AND TODATE(@dateTo)
 ORDER BY abq.ABQ_Shift_Date, abq.ABQ_Id;
