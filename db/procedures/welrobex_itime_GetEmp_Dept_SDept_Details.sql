-- Returns employee @EmpClockNumber (every employee for 0) with its full name and department and sub department names, limited to the employees
-- user @UserName may see (all for an administrator or a user with all employees, else those covered by its CMP/DEP/SDP/CC/EMP permissions).
SELECT e.EMP_ClockNumber AS EMP_CLOCKNUMBER, e.EMP_CMP_Code, e.EMP_DEP_Code, e.EMP_SUB_DEP_Code,
       TRIM(IFNULL(TRIM(e.EMP_Forename), '') || ' ' || IFNULL(TRIM(e.EMP_Surname), '')) AS Employee,
       dep.DEP_Name AS Department_Name, sdp.SDP_Name AS Sub_Department_Name
  FROM Employees e
  LEFT JOIN Departments dep ON dep.DEP_Code = e.EMP_DEP_Code
  LEFT JOIN [Sub Departments] sdp ON sdp.SDP_Code = e.EMP_SUB_DEP_Code
 WHERE (@EmpClockNumber = 0 OR e.EMP_ClockNumber = @EmpClockNumber)
   AND (EXISTS (SELECT 1 FROM Users WHERE USR_Name = @UserName AND (USR_Administrator = 'Y' OR USR_Employees = 'Y'))
        OR EXISTS (SELECT 1 FROM [User Permissions] WHERE USP_Name = @UserName
                   AND ((USP_Type = 'CMP' AND USP_Code = e.EMP_CMP_Code) OR (USP_Type = 'DEP' AND USP_Code = e.EMP_DEP_Code)
                     OR (USP_Type = 'SDP' AND USP_Code = e.EMP_SUB_DEP_Code) OR (USP_Type = 'CC' AND USP_Code = e.EMP_CC_Code)
                     OR (USP_Type = 'EMP' AND USP_Code = CAST(e.EMP_ClockNumber AS TEXT)))))
 ORDER BY e.EMP_Surname, e.EMP_Forename, e.EMP_ClockNumber;
