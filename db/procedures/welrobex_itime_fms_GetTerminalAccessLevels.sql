-- Returns the access level detail rows (access groups) of terminal @TerminalCode, set on the terminal or on one of its zones, with their schedules.
SELECT ALD_Code AS ALD_ID, ALD_SCH_Code, NULL AS PAE_PAS_Id
FROM [Access Level Details]
INNER JOIN Terminals ON Terminals.TER_Code = @TerminalCode
WHERE ALD_TER_Code = Terminals.TER_Code OR (ALD_ZON_Code IS NOT NULL AND ALD_ZON_Code IN (Terminals.TER_ZON_Code1, Terminals.TER_ZON_Code2))
ORDER BY ALD_Code;
