-- Returns the site code of the position whose slot the employee's shift (ShiftDate given as yyyyMMdd) was scheduled in.
SELECT pos.[POS_SIT_Code] AS SIT_Code
  FROM [Slot_Records] slr
  JOIN [Schedule_Position_Slots] sps ON sps.[SPS_Id] = slr.[SLR_SPS_Id]
  JOIN [Slots] slo ON slo.[SLO_Id] = sps.[SPS_SLO_Id]
  JOIN [Positions] pos ON pos.[POS_Id] = slo.[SLO_POS_Id]
 WHERE slr.[SLR_SHR_Clock_No] = @ClockNo
   AND TODATE(slr.[SLR_SHR_Shift_Date]) = substr(@ShiftDate, 1, 4) || '-' || substr(@ShiftDate, 5, 2) || '-' || substr(@ShiftDate, 7, 2) || ' 00:00:00'
   AND slr.[SLR_SHR_WKD_Code] = @WKDCode;
