-- Returns the companies user Username may see: those of the departments set in the user's USR_DEP1..USR_DEP15 (every company when none is set), by name.
SELECT c.* FROM [Companies] c
 WHERE EXISTS (SELECT 1 FROM [Users] u
                WHERE u.[USR_Name] = @Username
                  AND (COALESCE(u.[USR_DEP1], u.[USR_DEP2], u.[USR_DEP3], u.[USR_DEP4], u.[USR_DEP5], u.[USR_DEP6], u.[USR_DEP7], u.[USR_DEP8],
                                u.[USR_DEP9], u.[USR_DEP10], u.[USR_DEP11], u.[USR_DEP12], u.[USR_DEP13], u.[USR_DEP14], u.[USR_DEP15]) IS NULL
                       OR EXISTS (SELECT 1 FROM [Departments] d
                                   WHERE d.[DEP_CMP_Code] = c.[CMP_Code]
                                     AND d.[DEP_Code] IN (u.[USR_DEP1], u.[USR_DEP2], u.[USR_DEP3], u.[USR_DEP4], u.[USR_DEP5], u.[USR_DEP6], u.[USR_DEP7], u.[USR_DEP8],
                                                          u.[USR_DEP9], u.[USR_DEP10], u.[USR_DEP11], u.[USR_DEP12], u.[USR_DEP13], u.[USR_DEP14], u.[USR_DEP15]))))
 ORDER BY c.[CMP_Name];
