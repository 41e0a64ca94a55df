-- Returns the departments that user @Username may see: those with a DEP permission, those of a permitted company, and those holding a permitted sub department.
SELECT Departments.* FROM Departments
WHERE EXISTS (SELECT 1 FROM [User Permissions] WHERE USP_Name = @Username
              AND ((USP_Type = 'DEP' AND USP_Code = DEP_Code)
                OR (USP_Type = 'CMP' AND USP_Code = DEP_CMP_Code)
                OR (USP_Type = 'SDP' AND USP_Code IN (SELECT SDP_Code FROM [Sub Departments] WHERE SDP_DEP_Code = DEP_Code))))
ORDER BY DEP_Name;
