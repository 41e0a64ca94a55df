-- Returns the grids (id and description) of the absence types of kind Type (S, SP, A or AP) linked to the employee's company;
-- for kind H, the holiday types linked to it (a holiday's grid is its code, as in the partial record lists, and its name the description).
SELECT DISTINCT g.[GridID], g.[Description]
  FROM [Employees] e
  JOIN (SELECT 'S' AS typ, l.[LC2SKT_CMP_Code] AS cmp, t.[SKT_Grid_Id] AS grid FROM [Sick Types] t JOIN [Link_CMP2SKT] l ON l.[LC2SKT_SKT_Code] = t.[SKT_Code]
        UNION ALL SELECT 'SP', l.[LC2SKP_CMP_Code], t.[SKP_Grid_Id] FROM [Sick Paid] t JOIN [Link_CMP2SKP] l ON l.[LC2SKP_SKP_Code] = t.[SKP_Code]
        UNION ALL SELECT 'A', l.[LC2ABT_CMP_Code], t.[ABT_Grid_Id] FROM [Absence Types] t JOIN [Link_CMP2ABT] l ON l.[LC2ABT_ABT_Code] = t.[ABT_Code]
        UNION ALL SELECT 'AP', l.[LC2ABP_CMP_Code], t.[ABP_Grid_Id] FROM [Absence Paid] t JOIN [Link_CMP2ABP] l ON l.[LC2ABP_ABP_Code] = t.[ABP_Code]) types
    ON types.cmp = e.[EMP_CMP_Code] AND types.typ = @Type
  JOIN [AbsenceTypeGridDetails] g ON g.[GridID] = types.grid
 WHERE e.[EMP_ClockNumber] = @ClockNo
UNION
SELECT t.[HLT_Code], t.[HLT_Name]
  FROM [Employees] e
  JOIN [Link_CMP2HLT] l ON l.[LC2HLT_CMP_Code] = e.[EMP_CMP_Code]
  JOIN [Holiday Types] t ON t.[HLT_Code] = l.[LC2HLT_HLT_Code]
 WHERE @Type = 'H' AND e.[EMP_ClockNumber] = @ClockNo
 ORDER BY GridID;
