-- Returns the newest SLR_Id on the same slot (schedule position slot and shift date) as slot record @SLR_id.
SELECT MAX(s.SLR_Id) AS SLR_Id
FROM Slot_Records s
INNER JOIN Slot_Records r ON r.SLR_SPS_Id = s.SLR_SPS_Id AND r.SLR_SHR_Shift_Date = s.SLR_SHR_Shift_Date
WHERE r.SLR_Id = @SLR_id;
