-- Returns the current cover groups of type @gpcType that apply to employee @clockNo through the employee's company, department or sub department.
SELECT DISTINCT GPC_Id, GPC_Name, GPC_AllowSwap, GPC_Send_Swap_Request_Emails
FROM [Group Cover]
INNER JOIN Employees ON EMP_ClockNumber = @clockNo
WHERE GPC_Type = @gpcType
  AND (GPC_DateTo IS NULL OR GPC_DateTo >= TODATE(datetime('now', 'localtime')))
  AND ((TRIM(GPC_Level) = 'CMP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_CMP_Code) COLLATE NOCASE)
    OR (TRIM(GPC_Level) = 'DEP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_DEP_Code) COLLATE NOCASE)
    OR (TRIM(GPC_Level) = 'SDP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_SUB_DEP_Code) COLLATE NOCASE))
ORDER BY GPC_Name;
