-- Returns the entitlement grid id (GridId) of absence code @AbsCode of type @AbsenceType (SickPaid, SickUnpaid, AbsencePaid, AbsenceUnpaid); 0 (the group row) when it has none.
SELECT IFNULL(CASE @AbsenceType
           WHEN 'SickPaid'      THEN (SELECT SKP_Grid_Id FROM [Sick Paid] WHERE SKP_Code = @AbsCode)
           WHEN 'SickUnpaid'    THEN (SELECT SKT_Grid_Id FROM [Sick Types] WHERE SKT_Code = @AbsCode)
           WHEN 'AbsencePaid'   THEN (SELECT ABP_Grid_Id FROM [Absence Paid] WHERE ABP_Code = @AbsCode)
           WHEN 'AbsenceUnpaid' THEN (SELECT ABT_Grid_Id FROM [Absence Types] WHERE ABT_Code = @AbsCode)
       END, 0) AS GridId;
