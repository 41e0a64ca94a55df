-- Returns the user and status description of the latest status row of slot record @SLR_id.
SELECT SRS_USR_Name, SSA_Description
FROM Slot_Record_Status
LEFT JOIN Slot_Status_Attribute ON SSA_Id = SRS_SSA_Id
WHERE SRS_SLR_Id = @SLR_id
ORDER BY SRS_Timestamp DESC, SRS_Id DESC
LIMIT 1;
