-- Returns the oldest shift swap request marked for processing whose latest history status is Approving or Declining.
SELECT Shift_Swap_Requests.* FROM Shift_Swap_Requests
WHERE SWR_Processing = 1
  AND (SELECT SWH_Status FROM Shift_Swap_Requests_History WHERE SWH_SWR_Id = SWR_ID
       ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1) COLLATE NOCASE IN ('Approving', 'Declining')
ORDER BY SWR_Date_Raised, SWR_ID
LIMIT 1;
