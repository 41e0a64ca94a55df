-- Returns the absentee records of type @abrType (H, Sp, S, Ap, A) of employee @clockno from @dateFrom to @dateTo, each with the
-- entitlement grid of its code (GridID: the code itself for holidays, else the type's grid id; 0 for the group row).
SELECT IFNULL(CASE abr.ABR_Type
           WHEN 'H'  THEN abr.ABR_Code
           WHEN 'Sp' THEN (SELECT SKP_Grid_Id FROM [Sick Paid] WHERE SKP_Code = abr.ABR_Code)
           WHEN 'S'  THEN (SELECT SKT_Grid_Id FROM [Sick Types] WHERE SKT_Code = abr.ABR_Code)
           WHEN 'Ap' THEN (SELECT ABP_Grid_Id FROM [Absence Paid] WHERE ABP_Code = abr.ABR_Code)
           WHEN 'A'  THEN (SELECT ABT_Grid_Id FROM [Absence Types] WHERE ABT_Code = abr.ABR_Code)
       END, 0) AS GridID,
       abr.ABR_Id, abr.ABR_Clock_No, abr.ABR_Shift_Date, abr.ABR_Type, abr.ABR_Code, abr.ABR_Days, abr.ABR_Period, abr.ABR_Flag,
       IFNULL(abr.ABR_Time, 0) AS ABR_Time, IFNULL(abr.ABR_Time_Unpaid, 0) AS ABR_Time_Unpaid
  FROM [Absentee Records] abr
 WHERE abr.ABR_Clock_No = @clockno AND abr.ABR_Type = @abrType
   AND TODATE(abr.ABR_Shift_Date) BETWEEN TODATE(@dateFrom) AND TODATE(@dateTo)
 ORDER BY abr.ABR_Shift_Date, abr.ABR_Id;
