-- Returns the company hierarchy at all its levels: one row per sub department, with its department, company, company group
-- and organisation (through Link_CMP2CGR and Link_ORG2CGR); a company or department with nothing below it comes once with
-- the lower levels empty, and a company with no group with no group or organisation (ORG_ID 0). By name at each level.
SELECT IFNULL(org.ORG_ID, 0) AS ORG_ID, org.ORG_Name, cgr.CGR_ID, cgr.CGR_Name, cmp.CMP_Code, cmp.CMP_Name,
       dep.DEP_Code, dep.DEP_Name, sdp.SDP_Code, sdp.SDP_Name, IFNULL(cmp.CMP_RsaAvailability, 0) AS CMP_RsaAvailability
  FROM Companies cmp
  LEFT JOIN Link_CMP2CGR lc ON lc.LC2CGR_CMP_Code = cmp.CMP_Code
  LEFT JOIN Company_Group cgr ON cgr.CGR_ID = lc.LC2CGR_CGR_ID
  LEFT JOIN Link_ORG2CGR lo ON lo.LO2C_CGR_ID = cgr.CGR_ID
  LEFT JOIN Organisation org ON org.ORG_ID = lo.LO2C_ORG_ID
  LEFT JOIN Departments dep ON dep.DEP_CMP_Code = cmp.CMP_Code
  LEFT JOIN [Sub Departments] sdp ON sdp.SDP_DEP_Code = dep.DEP_Code
 ORDER BY org.ORG_Name, cgr.CGR_Name, cmp.CMP_Name, dep.DEP_Name, sdp.SDP_Name;
