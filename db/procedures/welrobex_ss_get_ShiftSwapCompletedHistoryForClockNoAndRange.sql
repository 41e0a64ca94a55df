-- Returns the processed swap/cover requests involving @ClockNo (requester, target or acceptor) for shift dates from @FromDate to @ToDate,
-- one row per shift, with the latest history entry.
SELECT r.SWR_ID, r.SWR_Clock_No, r.SWR_Request_Cover_Clock_No, TRIM(q.EMP_Forename) || ' ' || TRIM(q.EMP_Surname) AS Requestor_Name,
       r.SWR_Date_Raised, r.SWR_Request_Swap_Link,
       CASE WHEN r.SWR_Clock_No = @ClockNo THEN 1 ELSE 0 END AS Original_Shift,
       CASE WHEN IFNULL(r.SWR_Request_Swap_Link, 0) = 0 OR r.SWR_ID < r.SWR_Request_Swap_Link THEN 1 ELSE 0 END AS Parent,
       CASE WHEN IFNULL(r.SWR_Request_Swap_Link, 0) <> 0 THEN 'Swap' ELSE 'Cover' END AS Type,
       TRIM(t.EMP_Forename) || ' ' || TRIM(t.EMP_Surname) AS Target,
       TRIM(a.EMP_Forename) || ' ' || TRIM(a.EMP_Surname) AS Accepted_By, h.SWH_Approving_User AS Approved_By,
       WKD_Code, WKD_Name, r.SWR_Shift_Date, WKD_Start, WKD_Finish,
       h.SWH_Status, h.SWH_Timestamp_Date AS History_Date, r.SWR_Note, h.SWH_Notes
FROM Shift_Swap_Requests r
INNER JOIN Shift_Swap_Requests_History h ON h.SWH_ID = (SELECT SWH_ID FROM Shift_Swap_Requests_History
                                                       WHERE SWH_SWR_Id = r.SWR_ID ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1)
LEFT JOIN Shift_Swap_Request_Shift ON SWS_SWR_Id = r.SWR_ID
LEFT JOIN [Working Days] ON WKD_Code = SWS_Key_WKD_Code
LEFT JOIN Employees q ON q.EMP_ClockNumber = r.SWR_Clock_No
LEFT JOIN Employees t ON t.EMP_ClockNumber = r.SWR_Request_Cover_Clock_No
LEFT JOIN Employees a ON a.EMP_ClockNumber = h.SWH_Accepted_By_Clock_No
WHERE h.SWH_Status = 'Processed'
  AND (r.SWR_Clock_No = @ClockNo OR r.SWR_Request_Cover_Clock_No = @ClockNo OR h.SWH_Accepted_By_Clock_No = @ClockNo)
  AND TODATE(r.SWR_Shift_Date) BETWEEN TODATE(@FromDate) AND TODATE(@ToDate)
ORDER BY r.SWR_Shift_Date DESC, r.SWR_ID, WKD_Start;
