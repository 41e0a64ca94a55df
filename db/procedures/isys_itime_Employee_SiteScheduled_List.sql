-- Returns the positions (Employee_Positions) of employee @ClockNo with the site, position type, slot rota, pay rate of the slot (PRA_Rate_1)
-- and check call pattern (of the slot, else of the position, else of the site), by start date; @Mode 0 keeps those that overlap
-- @StartDate..@FinishDate, any other mode lists them all.
SELECT pos.POS_SIT_Code AS SIT_Code, sit.SIT_Description, pty.PTY_Description, slo.SLO_ROT_Code,
       epo.EPO_Start_Date AS StartDate, epo.EPO_Left_Date AS FinishDate, IFNULL(pra.PRA_Rate_1, 0) AS Rate,
       ccp.CCP_Description, epo.EPO_Id
  FROM Employee_Positions epo
  JOIN Slots slo ON slo.SLO_Id = epo.EPO_SLO_Id
  JOIN Positions pos ON pos.POS_Id = slo.SLO_POS_Id
  LEFT JOIN Sites sit ON sit.SIT_Code = pos.POS_SIT_Code
  LEFT JOIN Position_Type pty ON pty.PTY_Code = pos.POS_PTY_Code
  LEFT JOIN Pay_Rates pra ON pra.PRA_Id = slo.SLO_PRA_Id
  LEFT JOIN Check_Call_Pattern ccp ON ccp.CCP_Id = COALESCE(NULLIF(slo.SLO_CCP_Id, 0), NULLIF(pos.POS_CCP_Id, 0), sit.SIT_CCP_Id)
 WHERE epo.EPO_EMP_ClockNumber = @ClockNo
   AND (@Mode <> 0 OR (TODATE(epo.EPO_Start_Date) <= TODATE(@FinishDate)
                       AND (epo.EPO_Left_Date IS NULL OR TODATE(epo.EPO_Left_Date) >= TODATE(@StartDate))))
 ORDER BY TODATE(epo.EPO_Start_Date), sit.SIT_Description, epo.EPO_Id;
