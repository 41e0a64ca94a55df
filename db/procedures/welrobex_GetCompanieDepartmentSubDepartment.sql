-- Returns the company, department and sub department names of department @Department and, when given, its sub department @SubDepartment.
SELECT cmp.CMP_Code, cmp.CMP_Name, dep.DEP_Code, dep.DEP_Name, sdp.SDP_Code, sdp.SDP_Name, 1 AS Permission
  FROM Departments dep
  LEFT JOIN Companies cmp ON cmp.CMP_Code = dep.DEP_CMP_Code
  LEFT JOIN [Sub Departments] sdp ON sdp.SDP_DEP_Code = dep.DEP_Code AND sdp.SDP_Code = @SubDepartment
 WHERE dep.DEP_Code = @Department
   AND (IFNULL(@SubDepartment, '') = '' OR sdp.SDP_Code IS NOT NULL)
 ORDER BY cmp.CMP_Name, dep.DEP_Name, sdp.SDP_Name;
