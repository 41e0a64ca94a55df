-- Moves to pattern @New_CCP_Id the slot records on pattern @CCP_Id with shift dates in @StartDate..@FinishDate whose slot belongs to
-- site @SiteCode, position @POS_Id and slot @SLO_Id (an id of 0 takes every position or slot of the site).
UPDATE Slot_Records SET SLR_CCP_Id = @New_CCP_Id
 WHERE SLR_CCP_Id = @CCP_Id
   AND TODATE(SLR_SHR_Shift_Date) BETWEEN TODATE(@StartDate) AND TODATE(@FinishDate)
   AND SLR_SPS_Id IN (SELECT sps.SPS_Id
                        FROM Schedule_Position_Slots sps
                        JOIN Slots slo ON slo.SLO_Id = sps.SPS_SLO_Id
                        JOIN Positions pos ON pos.POS_Id = slo.SLO_POS_Id
                       WHERE pos.POS_SIT_Code = @SiteCode
                         AND (@POS_Id = 0 OR pos.POS_Id = @POS_Id)
                         AND (@SLO_Id = 0 OR slo.SLO_Id = @SLO_Id));
