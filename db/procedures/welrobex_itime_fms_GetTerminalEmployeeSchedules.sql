-- Returns the employees of the terminal group(s) of terminal @TER_Code with their badges, their access groups on the terminal
-- (dot-separated access level detail ids) and the matching schedules, plus one row per fingerprint when @GetBioData is set.
WITH Groups AS (
    SELECT EMP_ClockNumber AS ClockNo, ALD_Code, ALD_SCH_Code
    FROM Employees
    INNER JOIN Access_Profile_Levels ON APL_ACP_Code = EMP_ACP_Code AND APL_Active = 1
    INNER JOIN [Access Level Details] ON ALD_ACS_Code = APL_ACS_Code
    INNER JOIN Terminals ON Terminals.TER_Code = @TER_Code
    WHERE ALD_TER_Code = Terminals.TER_Code OR (ALD_ZON_Code IS NOT NULL AND ALD_ZON_Code IN (Terminals.TER_ZON_Code1, Terminals.TER_ZON_Code2))
)
SELECT EMP_ClockNumber AS TES_ClockNo, EMP_Badge_Id AS TES_Badge_Id, EMP_Badge_Id2 AS TES_Badge_Id2,
       IFNULL(EMP_Is_Sup, 'N') AS TES_Is_Sup,
       CASE WHEN EMP_Left_Date IS NOT NULL AND EMP_Left_Date < TODATE(datetime('now', 'localtime')) THEN 'Y' ELSE 'N' END AS TES_Is_Disabled,
       (SELECT group_concat(ALD_Code, '.') FROM (SELECT ALD_Code FROM Groups WHERE ClockNo = EMP_ClockNumber ORDER BY ALD_Code)) AS TES_AccessGroups,
       (SELECT group_concat(IFNULL(ALD_SCH_Code, 'NULL'), '.') FROM (SELECT ALD_SCH_Code FROM Groups WHERE ClockNo = EMP_ClockNumber ORDER BY ALD_Code)) AS TES_Schedules,
       EMP_Join_Date, EMP_Left_Date AS TES_Leave_Date,
       EMB_Template, EMB_EnrolledBy, EMB_IsEmergencyFinger, EMB_Finger
FROM Employees
INNER JOIN Link_TEG2TER ON LT2T_TEG_Code = EMP_TEG_Code AND LT2T_TER_Code = @TER_Code
LEFT JOIN Employee_BioData ON EMB_ClockNumber = EMP_ClockNumber AND @GetBioData = 1
ORDER BY EMP_ClockNumber, EMB_Finger;
