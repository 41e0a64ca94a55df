-- Returns the access level detail rows (access groups) set directly on terminal @TerminalCode, with their schedules.
SELECT ALD_Code AS ALD_ID, ALD_SCH_Code, NULL AS PAE_PAS_Id
FROM [Access Level Details]
WHERE ALD_TER_Code = @TerminalCode
ORDER BY ALD_Code;
