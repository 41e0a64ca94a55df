-- Returns in Sql a WHERE condition on Employees selecting the employees of the companies of organisation @ORGid (every company for 0, the root) that user @Username may see
-- (all of them for an administrator or a user with all employees, else those covered by the user's CMP/DEP/SDP/CC/EMP permissions).
SELECT CASE WHEN @ORGid = 0 THEN '(1 = 1)' ELSE '(EMP_CMP_Code IN (SELECT LC2CGR_CMP_Code FROM Link_CMP2CGR INNER JOIN Link_ORG2CGR ON LO2C_CGR_ID = LC2CGR_CGR_ID WHERE LO2C_ORG_ID = ' || CAST(@ORGid AS INTEGER) || '))' END
    || CASE WHEN EXISTS (SELECT 1 FROM Users WHERE USR_Name = @Username AND (USR_Administrator = 'Y' OR USR_Employees = 'Y')) THEN ''
            ELSE ' AND ' || '(EMP_CMP_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @Username AND USP_Type = 'CMP'), 'NULL') || ')'
    || ' OR EMP_DEP_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @Username AND USP_Type = 'DEP'), 'NULL') || ')'
    || ' OR EMP_SUB_DEP_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @Username AND USP_Type = 'SDP'), 'NULL') || ')'
    || ' OR EMP_CC_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @Username AND USP_Type = 'CC'), 'NULL') || ')'
    || ' OR CAST(EMP_ClockNumber AS TEXT) IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions] WHERE USP_Name = @Username AND USP_Type = 'EMP'), 'NULL') || '))' END AS Sql;
