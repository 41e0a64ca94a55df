-- Turns self service off for employees who have left and still have it on, and returns the count in affectedRows.
UPDATE Employees SET EMP_SS_Employee = 'N', EMP_SS_Synced = 'N'
WHERE EMP_SS_Employee <> 'N' AND EMP_Left_Date IS NOT NULL AND EMP_Left_Date < TODATE(datetime('now', 'localtime'));
SELECT changes() AS affectedRows;
