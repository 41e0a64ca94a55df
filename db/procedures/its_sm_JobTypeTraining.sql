-- Returns the trainings in the training templates of job type @Code (TPT_JobType_Code), each once per company it is linked to
-- through Link_CMP2TRL (with no company when it has no link), by name.
SELECT DISTINCT trl.TRL_Code, trl.TRL_Name, trl.TRL_Training_Cycle, trl.TRL_TRT_Code, l.LC2TRL_CMP_Code
  FROM [Training Template] tpt
  JOIN [Training Template List] tpl ON tpl.TPL_TPT_Code = tpt.TPT_Code
  JOIN [Training List] trl ON trl.TRL_Code = tpl.TPL_TRL_Code
  LEFT JOIN [Link_CMP2TRL] l ON l.LC2TRL_TRL_Code = trl.TRL_Code
 WHERE tpt.TPT_JobType_Code = @Code
 ORDER BY trl.TRL_Name, l.LC2TRL_CMP_Code;
