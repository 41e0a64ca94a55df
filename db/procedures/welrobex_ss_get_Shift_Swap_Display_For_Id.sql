-- Returns the display rows (one per requested shift) of shift swap request @SWR_Id with its latest history entry and the names involved.
SELECT r.SWR_Clock_No AS Requestor_Clock_No, h.SWH_Accepted_By_Clock_No AS Acceptor_Clock_No, h.SWH_Status AS Status,
       r.SWR_Shift_Date AS Shift_Date, TRIM(req.EMP_Forename) || ' ' || TRIM(req.EMP_Surname) AS Name_Of_Requestor,
       WKD_Name AS Shift_Name, strftime('%H:%M', WKD_Start) AS Shift_Start_Time, strftime('%H:%M', WKD_Finish) AS Shift_Finish_Time,
       TRIM(acc.EMP_Forename) || ' ' || TRIM(acc.EMP_Surname) AS Name_Of_Acceptor, h.SWH_Approving_User AS Name_Of_Approver,
       r.SWR_ID, h.SWH_ID, r.SWR_Note AS Notes, h.SWH_Notes AS HistoryNotes, r.SWR_Request_Cover_Clock_No,
       r.SWR_Request_Swap_Link, r.SWR_Confirm_Link, r.SWR_Grouped_Cover_Request_Link AS GroupedCoverLink
FROM Shift_Swap_Requests r
LEFT JOIN Shift_Swap_Requests_History h ON h.SWH_ID = (SELECT SWH_ID FROM Shift_Swap_Requests_History
                                                      WHERE SWH_SWR_Id = r.SWR_ID ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1)
LEFT JOIN Shift_Swap_Request_Shift ON SWS_SWR_Id = r.SWR_ID
LEFT JOIN [Working Days] ON WKD_Code = SWS_Key_WKD_Code
LEFT JOIN Employees req ON req.EMP_ClockNumber = r.SWR_Clock_No
LEFT JOIN Employees acc ON acc.EMP_ClockNumber = h.SWH_Accepted_By_Clock_No
WHERE r.SWR_ID = @SWR_Id
ORDER BY WKD_Start;
