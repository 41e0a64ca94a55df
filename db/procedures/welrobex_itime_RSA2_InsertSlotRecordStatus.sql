-- Adds a status row (status looked up by its description) to slot record @SRS_SLR_Id, and returns the rows added.
INSERT INTO Slot_Record_Status (SRS_SLR_Id, SRS_SSA_Id, SRS_Timestamp, SRS_USR_Name)
SELECT @SRS_SLR_Id, SSA_Id, @SRS_Timestamp, @SRS_USR_Name
FROM Slot_Status_Attribute
WHERE SSA_Description = @SRS_Status_Description
LIMIT 1;
SELECT changes() AS affectedRows;
