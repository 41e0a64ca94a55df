-- Adds a slot record for the shift record (@ClockNo, @ShiftDate, @ShiftCode) on schedule position slot @SPS_id,
-- taking pay rate and check-call pattern from the slot and shift type from the working day, and returns the new id in @SLR_id (0 when no shift record).
INSERT INTO Slot_Records (SLR_SPS_Id, SLR_SHR_Clock_No, SLR_SHR_Shift_Date, SLR_SHR_WKD_Code, SLR_PRA_Id, SLR_Shift_SeqNo, SLR_STY_Code, SLR_CCP_Id)
SELECT @SPS_id, SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, COALESCE(SLO_PRA_Id, 0), @Shift_SeqNo, WKD_STY_Code, COALESCE(SLO_CCP_Id, 0)
FROM Shift_Records
LEFT JOIN Schedule_Position_Slots ON SPS_Id = @SPS_id
LEFT JOIN Slots ON SLO_Id = SPS_SLO_Id
LEFT JOIN [Working Days] ON WKD_Code = SHR_WKD_Code
WHERE SHR_Clock_No = @ClockNo AND SHR_Shift_Date = @ShiftDate AND SHR_WKD_Code = @ShiftCode
LIMIT 1;
SELECT CASE WHEN changes() > 0 THEN last_insert_rowid() ELSE 0 END AS SLR_id;
