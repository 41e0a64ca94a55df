-- Returns employee @ClockNo with the date up to which the employee's records are locked (LOK_Date).
SELECT Locker.LOK_DATE AS LOK_Date, Employees.*
FROM Employees
LEFT JOIN Locker ON Locker.LOK_ClockNo = Employees.EMP_ClockNumber
WHERE Employees.EMP_ClockNumber = @ClockNo;
