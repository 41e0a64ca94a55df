-- Closes employee position @EPO_Id on @LeaveDate: status is 1 when the position exists and the leave date is not before its start;
-- only with @Persist = 1 is the leave date written.
UPDATE Employee_Positions SET EPO_Left_Date = TODATE(@LeaveDate)
 WHERE @Persist = 1 AND EPO_Id = @EPO_Id AND (EPO_Start_Date IS NULL OR TODATE(EPO_Start_Date) <= TODATE(@LeaveDate));
SELECT COUNT(*) > 0 AS status
  FROM Employee_Positions
 WHERE EPO_Id = @EPO_Id AND (EPO_Start_Date IS NULL OR TODATE(EPO_Start_Date) <= TODATE(@LeaveDate));
