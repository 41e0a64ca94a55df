-- Returns in affectedRows the number of clocking records dated today that have been processed.
SELECT COUNT(*) AS affectedRows FROM [Clocking Records]
WHERE TODATE(CLK_Date) = TODATE(datetime('now', 'localtime')) AND IFNULL(CLK_Processed, 'N') NOT IN ('N', '0', '');
