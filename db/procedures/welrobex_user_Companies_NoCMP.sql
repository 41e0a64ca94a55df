-- Returns in Sql a WHERE condition on Companies selecting the companies where user @username has no CMP permission
-- but may see some of the employees (through DEP/SDP/CC/EMP permissions).
SELECT '(CMP_Code IN (SELECT EMP_CMP_Code FROM Employees WHERE ' || '(EMP_CMP_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @username AND USP_Type = 'CMP'), 'NULL') || ')'
    || ' OR EMP_DEP_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @username AND USP_Type = 'DEP'), 'NULL') || ')'
    || ' OR EMP_SUB_DEP_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @username AND USP_Type = 'SDP'), 'NULL') || ')'
    || ' OR EMP_CC_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @username AND USP_Type = 'CC'), 'NULL') || ')'
    || ' OR CAST(EMP_ClockNumber AS TEXT) IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @username AND USP_Type = 'EMP'), 'NULL') || '))' || '))' AS Sql;
