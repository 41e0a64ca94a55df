-- Returns the pay rate (PRA_Rate_1) of each slot record of employee @ClockNo's shift @WKDCode on @ShiftDate whose latest status is 'Active',
-- in shift sequence order; the rate is the slot record's pay rate, else its slot's.
SELECT IFNULL(pra.PRA_Rate_1, 0) AS PRA_Rate_1
  FROM Slot_Records slr
  LEFT JOIN Schedule_Position_Slots sps ON sps.SPS_Id = slr.SLR_SPS_Id
  LEFT JOIN Slots slo ON slo.SLO_Id = sps.SPS_SLO_Id
  JOIN Pay_Rates pra ON pra.PRA_Id = COALESCE(NULLIF(slr.SLR_PRA_Id, 0), slo.SLO_PRA_Id)
 WHERE slr.SLR_SHR_Clock_No = @ClockNo AND TODATE(slr.SLR_SHR_Shift_Date) = TODATE(@ShiftDate) AND slr.SLR_SHR_WKD_Code = @WKDCode
   AND (SELECT ssa.SSA_Description FROM Slot_Record_Status srs
          LEFT JOIN Slot_Status_Attribute ssa ON ssa.SSA_Id = srs.SRS_SSA_Id
         WHERE srs.SRS_SLR_Id = slr.SLR_Id
         ORDER BY srs.SRS_Timestamp DESC, srs.SRS_Id DESC LIMIT 1) = 'Active' COLLATE NOCASE
 ORDER BY slr.SLR_Shift_SeqNo, slr.SLR_Id;
