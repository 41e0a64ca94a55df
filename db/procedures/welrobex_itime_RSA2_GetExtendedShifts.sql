-- Returns the slot records of @ClockNo on @ShiftDate that are extended (Slot_Record_Extension), with the minutes and shift type of their
-- pre-shift and post-shift extensions, their latest status and their site.
SELECT SLR_Id, SLR_SHR_WKD_Code,
       (SELECT IFNULL(SUM(SRE_Extension_Mins), 0) FROM Slot_Record_Extension WHERE SRE_SLR_Id = SLR_Id AND SRE_Extension_Type LIKE 'Pre%') AS PreShift_Mins,
       (SELECT IFNULL(SUM(SRE_Extension_Mins), 0) FROM Slot_Record_Extension WHERE SRE_SLR_Id = SLR_Id AND SRE_Extension_Type LIKE 'Post%') AS PostShift_Mins,
       (SELECT SRE_STY_Code FROM Slot_Record_Extension WHERE SRE_SLR_Id = SLR_Id AND SRE_Extension_Type LIKE 'Pre%' ORDER BY SRE_Id DESC LIMIT 1) AS PreShiftType,
       (SELECT SRE_STY_Code FROM Slot_Record_Extension WHERE SRE_SLR_Id = SLR_Id AND SRE_Extension_Type LIKE 'Post%' ORDER BY SRE_Id DESC LIMIT 1) AS PostShiftType,
       SRS_SSA_Id, SRS_USR_Name, POS_SIT_Code AS SIT_Code
FROM Slot_Records
LEFT JOIN Slot_Record_Status ON SRS_Id = (SELECT s.SRS_Id FROM Slot_Record_Status s WHERE s.SRS_SLR_Id = SLR_Id
                                          ORDER BY s.SRS_Timestamp DESC, s.SRS_Id DESC LIMIT 1)
LEFT JOIN Schedule_Position_Slots ON SPS_Id = SLR_SPS_Id
LEFT JOIN Slots ON SLO_Id = SPS_SLO_Id
LEFT JOIN Positions ON POS_Id = SLO_POS_Id
WHERE SLR_SHR_Clock_No = @ClockNo AND SLR_SHR_Shift_Date = @ShiftDate
  AND EXISTS (SELECT 1 FROM Slot_Record_Extension WHERE SRE_SLR_Id = SLR_Id)
ORDER BY SLR_Shift_SeqNo, SLR_Id;
