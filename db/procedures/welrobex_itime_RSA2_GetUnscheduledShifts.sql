-- Returns the slot records of @ClockNo on @ShiftDate whose shift is no longer in Shift_Records, with their latest status and site.
SELECT SLR_Id, SLR_SHR_WKD_Code, SRS_SSA_Id, SRS_USR_Name, POS_SIT_Code AS SIT_Code
FROM Slot_Records
LEFT JOIN Slot_Record_Status ON SRS_Id = (SELECT s.SRS_Id FROM Slot_Record_Status s WHERE s.SRS_SLR_Id = SLR_Id
                                          ORDER BY s.SRS_Timestamp DESC, s.SRS_Id DESC LIMIT 1)
LEFT JOIN Schedule_Position_Slots ON SPS_Id = SLR_SPS_Id
LEFT JOIN Slots ON SLO_Id = SPS_SLO_Id
LEFT JOIN Positions ON POS_Id = SLO_POS_Id
WHERE SLR_SHR_Clock_No = @ClockNo AND SLR_SHR_Shift_Date = @ShiftDate
  AND NOT EXISTS (SELECT 1 FROM Shift_Records WHERE SHR_Clock_No = SLR_SHR_Clock_No
                  AND SHR_Shift_Date = SLR_SHR_Shift_Date AND SHR_WKD_Code = SLR_SHR_WKD_Code)
ORDER BY SLR_Id;
