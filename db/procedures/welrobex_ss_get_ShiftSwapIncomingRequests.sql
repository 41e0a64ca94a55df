-- Returns the open swap/cover requests waiting on @ClockNo (addressed to the employee, or raised for a shift swap cover group the employee shares),
-- from today onwards, one row per shift, with the latest history entry.
WITH Groups AS (
    SELECT EMP_ClockNumber AS ClockNo, GPC_Id FROM Employees
    INNER JOIN [Group Cover] ON GPC_Type = 1
      AND ((TRIM(GPC_Level) = 'CMP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_CMP_Code) COLLATE NOCASE)
        OR (TRIM(GPC_Level) = 'DEP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_DEP_Code) COLLATE NOCASE)
        OR (TRIM(GPC_Level) = 'SDP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_SUB_DEP_Code) COLLATE NOCASE))
)
SELECT r.SWR_ID AS Request_Id, r.SWR_Clock_No AS Requester_Clock_No, TRIM(q.EMP_Forename) || ' ' || TRIM(q.EMP_Surname) AS Requester_Name,
       r.SWR_Request_Cover_Clock_No AS Target_Clock_No, r.SWR_Note AS Request_Note, r.SWR_Date_Raised AS Date_Raised,
       CASE WHEN IFNULL(r.SWR_Request_Swap_Link, 0) <> 0 THEN 'Swap' ELSE 'Cover' END AS Type_Of_Request,
       r.SWR_For_Cover_Group AS For_Cover_Group, 0 AS Is_Employee_Shift,
       WKD_Code AS Shift_Code, WKD_Name AS Shift_Name, r.SWR_Shift_Date AS Shift_Date,
       date(r.SWR_Shift_Date) || ' ' || time(WKD_Start) AS Shift_Start_Time,
       datetime(date(r.SWR_Shift_Date) || ' ' || time(WKD_Finish), CASE WHEN time(WKD_Finish) < time(WKD_Start) THEN '+1 day' ELSE '+0 day' END) AS Shift_Finish_Time,
       h.SWH_Status AS History_Status, h.SWH_Timestamp_Date AS History_Date, h.SWH_Notes AS History_Note
FROM Shift_Swap_Requests r
INNER JOIN Shift_Swap_Requests_History h ON h.SWH_ID = (SELECT SWH_ID FROM Shift_Swap_Requests_History
                                                       WHERE SWH_SWR_Id = r.SWR_ID ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1)
LEFT JOIN Shift_Swap_Request_Shift ON SWS_SWR_Id = r.SWR_ID
LEFT JOIN [Working Days] ON WKD_Code = SWS_Key_WKD_Code
LEFT JOIN Employees q ON q.EMP_ClockNumber = r.SWR_Clock_No
WHERE r.SWR_Clock_No <> @ClockNo
  AND h.SWH_Status IN ('Waiting', 'Awaiting Acceptance')
  AND r.SWR_Shift_Date >= TODATE(datetime('now', 'localtime'))
  AND (r.SWR_Request_Cover_Clock_No = @ClockNo
       OR (r.SWR_For_Cover_Group = 1 AND EXISTS (SELECT 1 FROM Groups g1 INNER JOIN Groups g2 ON g2.GPC_Id = g1.GPC_Id
                                                WHERE g1.ClockNo = r.SWR_Clock_No AND g2.ClockNo = @ClockNo)))
ORDER BY r.SWR_Shift_Date, r.SWR_ID, WKD_Start;
