-- Returns the company/department/sub department rows that user @Username may see (through a CMP, DEP or SDP permission), every row for an empty user name.
SELECT * FROM (
    SELECT Companies.CMP_Code, Companies.CMP_Name, Departments.DEP_Code, Departments.DEP_Name, [Sub Departments].SDP_Code, [Sub Departments].SDP_Name,
           CASE WHEN IFNULL(@Username, '') = '' THEN 1
                WHEN EXISTS (SELECT 1 FROM [User Permissions] WHERE USP_Name = @Username
                             AND ((USP_Type = 'CMP' AND USP_Code = Companies.CMP_Code)
                               OR (USP_Type = 'DEP' AND USP_Code = Departments.DEP_Code)
                               OR (USP_Type = 'SDP' AND USP_Code = [Sub Departments].SDP_Code))) THEN 1
                ELSE 0 END AS Permission
    FROM Companies
    LEFT JOIN Departments ON Departments.DEP_CMP_Code = Companies.CMP_Code
    LEFT JOIN [Sub Departments] ON [Sub Departments].SDP_DEP_Code = Departments.DEP_Code
) WHERE Permission = 1
ORDER BY CMP_Name, DEP_Name, SDP_Name;
