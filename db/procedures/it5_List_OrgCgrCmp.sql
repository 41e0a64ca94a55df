-- Returns every company with its company group and that group's organisation (through Link_CMP2CGR and Link_ORG2CGR);
-- a company with no group comes with no group or organisation (ORG_ID 0). By organisation, group and company name.
SELECT IFNULL(org.ORG_ID, 0) AS ORG_ID, org.ORG_Name, cgr.CGR_ID, cgr.CGR_Name, cmp.CMP_Code, cmp.CMP_Name
  FROM Companies cmp
  LEFT JOIN Link_CMP2CGR lc ON lc.LC2CGR_CMP_Code = cmp.CMP_Code
  LEFT JOIN Company_Group cgr ON cgr.CGR_ID = lc.LC2CGR_CGR_ID
  LEFT JOIN Link_ORG2CGR lo ON lo.LO2C_CGR_ID = cgr.CGR_ID
  LEFT JOIN Organisation org ON org.ORG_ID = lo.LO2C_ORG_ID
 ORDER BY org.ORG_Name, cgr.CGR_Name, cmp.CMP_Name;
