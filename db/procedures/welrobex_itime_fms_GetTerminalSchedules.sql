-- Returns the schedules used by the access groups of terminal @TerminalCode (set on the terminal or on one of its zones).
SELECT DISTINCT Schedules.*, NULL AS PAS_id
FROM Schedules
INNER JOIN [Access Level Details] ON ALD_SCH_Code = SCH_Code
INNER JOIN Terminals ON Terminals.TER_Code = @TerminalCode
WHERE ALD_TER_Code = Terminals.TER_Code OR (ALD_ZON_Code IS NOT NULL AND ALD_ZON_Code IN (Terminals.TER_ZON_Code1, Terminals.TER_ZON_Code2))
ORDER BY SCH_Code;
