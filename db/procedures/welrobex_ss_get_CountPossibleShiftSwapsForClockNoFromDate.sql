-- Returns in PossibleShiftSwaps the number of open swap/cover requests from @Date onwards that @ClockNo could take
-- (addressed to the employee, or raised for a shift swap cover group the employee shares).
WITH Groups AS (
    SELECT EMP_ClockNumber AS ClockNo, GPC_Id FROM Employees
    INNER JOIN [Group Cover] ON GPC_Type = 1
      AND ((TRIM(GPC_Level) = 'CMP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_CMP_Code) COLLATE NOCASE)
        OR (TRIM(GPC_Level) = 'DEP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_DEP_Code) COLLATE NOCASE)
        OR (TRIM(GPC_Level) = 'SDP' COLLATE NOCASE AND TRIM(GPC_Level_Code) = TRIM(EMP_SUB_DEP_Code) COLLATE NOCASE))
)
SELECT COUNT(*) AS PossibleShiftSwaps FROM Shift_Swap_Requests r
WHERE r.SWR_Clock_No <> @ClockNo AND TODATE(r.SWR_Shift_Date) >= TODATE(@Date)
  AND (SELECT SWH_Status FROM Shift_Swap_Requests_History WHERE SWH_SWR_Id = r.SWR_ID
       ORDER BY SWH_Timestamp_Date DESC, SWH_ID DESC LIMIT 1) COLLATE NOCASE IN ('Waiting', 'Awaiting Acceptance')
  AND (r.SWR_Request_Cover_Clock_No = @ClockNo
       OR (r.SWR_For_Cover_Group = 1 AND EXISTS (SELECT 1 FROM Groups g1 INNER JOIN Groups g2 ON g2.GPC_Id = g1.GPC_Id
                                                WHERE g1.ClockNo = r.SWR_Clock_No AND g2.ClockNo = @ClockNo)));
