-- Returns, for each access-control course that the access levels of @ClockNo on terminal @TER_Code require,
-- the latest review date and whether the course is missing or expired at @TimeStamp (flags as set on the training template).
WITH Levels AS (
    SELECT APL_ACS_Code AS ACS FROM Employees
    INNER JOIN Access_Profile_Levels ON APL_ACP_Code = EMP_ACP_Code AND APL_Active = 1
    WHERE EMP_ClockNumber = @ClockNo
    UNION
    SELECT PAE_ACS_Code FROM Person
    INNER JOIN Person_Access_Exceptions ON PAE_PER_Id = Person.PER_Id AND PAE_Type = 'A' AND IFNULL(PAE_IsDisabled, 0) = 0
    WHERE Person.PER_ClockNumber = @ClockNo AND Person.PER_PET_Id = 1
),
Required AS (
    SELECT DISTINCT ACS_Code, TPL_TRL_Code, TPL_STR_Code, TPL_Expired, TPL_Missing
    FROM Levels
    INNER JOIN [Access Levels] ON ACS_Code = ACS AND ACS_EnableTraining = 1
    INNER JOIN [Access Level Details] ON ALD_ACS_Code = ACS_Code AND ALD_Training = 1 AND ALD_TER_Code = @TER_Code
    INNER JOIN [Training Template List] ON TPL_TPT_Code = ACS_TPT_Code AND TPL_AccessControl = 1
)
SELECT ACS_Code,
       (SELECT MAX(TRN_Review) FROM Training WHERE TRN_Clock_No = @ClockNo AND TRN_Code = TPL_TRL_Code
          AND (TPL_STR_Code IS NULL OR TRN_STR_Code = TPL_STR_Code)) AS Date_Review,
       CASE WHEN NOT EXISTS (SELECT 1 FROM Training WHERE TRN_Clock_No = @ClockNo AND TRN_Code = TPL_TRL_Code
                             AND (TPL_STR_Code IS NULL OR TRN_STR_Code = TPL_STR_Code))
            THEN TPL_Missing ELSE 0 END AS Missing_Error,
       CASE WHEN (SELECT MAX(TRN_Review) FROM Training WHERE TRN_Clock_No = @ClockNo AND TRN_Code = TPL_TRL_Code
                  AND (TPL_STR_Code IS NULL OR TRN_STR_Code = TPL_STR_Code)) < @TimeStamp
            THEN TPL_Expired ELSE 0 END AS Expired_Error
FROM Required;
