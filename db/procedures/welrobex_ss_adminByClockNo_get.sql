-- Returns the Admin_Company setting @admkey of the company of employee @clockno.
SELECT Admin_Company.* FROM Admin_Company
INNER JOIN Employees ON EMP_CMP_Code = ADM_CMP_Code
WHERE EMP_ClockNumber = @clockno AND ADM_Key = @admkey
LIMIT 1;
