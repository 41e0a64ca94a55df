-- Returns the swap/cover requests raised by @ClockNo for today onwards, one row per requested shift, with the latest history entry.
SELECT r.SWR_ID AS Request_Id, r.SWR_Clock_No AS Clock_No, r.SWR_Request_Cover_Clock_No AS Target_Clock_No,
       TRIM(t.EMP_Forename) || ' ' || TRIM(t.EMP_Surname) AS Target_Name, r.SWR_Note AS Request_Note, r.SWR_Date_Raised AS Date_Raised,
       CASE WHEN IFNULL(r.SWR_Request_Swap_Link, 0) <> 0 THEN 'Swap' ELSE 'Cover' END AS Type_Of_Request,
       h.SWH_Accepted_By_Clock_No AS Accepted_By_Clock_No, TRIM(a.EMP_Forename) || ' ' || TRIM(a.EMP_Surname) AS Accepted_By_Name,
       1 AS Is_Employee_Shift, WKD_Code AS Shift_Code, WKD_Name AS Shift_Name, r.SWR_Shift_Date AS Shift_Date,
       date(r.SWR_Shift_Date) || ' ' || time(WKD_Start) AS Shift_Start_Time,
       datetime(date(r.SWR_Shift_Date) || ' ' || time(WKD_Finish), CASE WHEN time(WKD_Finish) < time(WKD_Start) THEN '+1 day' ELSE '+0 day' END) AS Shift_Finish_Time,
       h.SWH_Status AS History_Status, h.SWH_Timestamp_Date AS History_Date, h.SWH_Notes AS History_Note
FROM Shift_Swap_Requests r
LEFT JOIN Shift_Swap_Requests_History h ON h.SWH_ID = (SELECT SWH_ID FROM Shift_Swap_Requests_History
                                                      WHERE SWH_SWR_Id = r.SWR_ID ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1)
LEFT JOIN Shift_Swap_Request_Shift ON SWS_SWR_Id = r.SWR_ID
LEFT JOIN [Working Days] ON WKD_Code = SWS_Key_WKD_Code
LEFT JOIN Employees t ON t.EMP_ClockNumber = r.SWR_Request_Cover_Clock_No
LEFT JOIN Employees a ON a.EMP_ClockNumber = h.SWH_Accepted_By_Clock_No
WHERE r.SWR_Clock_No = @ClockNo AND r.SWR_Shift_Date >= TODATE(datetime('now', 'localtime'))
ORDER BY r.SWR_Shift_Date, r.SWR_ID, WKD_Start;
