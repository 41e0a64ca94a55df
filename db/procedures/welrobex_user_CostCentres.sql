-- Returns in Sql a WHERE condition on [Cost Centres] selecting those user @Username may see
-- (all for an administrator or a user with all cost centres, else those with a CC permission).
SELECT CASE WHEN EXISTS (SELECT 1 FROM Users WHERE USR_Name = @Username AND (USR_Administrator = 'Y' OR USR_Costs = 'Y')) THEN '(1 = 1)'
            ELSE '(CC_Code IN (' || IFNULL((SELECT group_concat(quote(USP_Code)) FROM [User Permissions]
                                           WHERE USP_Name = @Username AND USP_Type = 'CC'), 'NULL') || '))' END AS Sql;
