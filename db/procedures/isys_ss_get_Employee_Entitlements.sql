-- Returns the entitlements of employee @clockno, one row per grid: GridID 0 holds the group figures of sick and absence (holiday has no
-- group row) and GridIDs 1 to 10 the figures of each grid; with the employee's hours/minutes display flags on every row.
WITH e AS (SELECT * FROM Employees WHERE EMP_ClockNumber = @clockno)
SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 0 AS GridID, 0 AS HOLENTITLED, 0 AS HOLCARRIED,
       IFNULL(EMP_SKP_Entitled, 0) AS SKPENTITLED, IFNULL(EMP_SKP_Carried, 0) AS SKPCARRIED, IFNULL(EMP_SKT_Entitled, 0) AS SKTENTITLED, IFNULL(EMP_SKT_Carried, 0) AS SKTCARRIED,
       IFNULL(EMP_SKH_Entitled, 0) AS SKHENTITLED, IFNULL(EMP_SKH_Carried, 0) AS SKHCARRIED, IFNULL(EMP_ABP_Entitled, 0) AS ABPENTITLED, IFNULL(EMP_ABP_Carried, 0) AS ABPCARRIED,
       IFNULL(EMP_ABT_Entitled, 0) AS ABTENTITLED, IFNULL(EMP_ABT_Carried, 0) AS ABTCARRIED FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 1, IFNULL(EMP_HOL_Entitled1, 0), IFNULL(EMP_HOL_Carried1, 0), IFNULL(EMP_SKP_Entitled1, 0), IFNULL(EMP_SKP_Carried1, 0),
       IFNULL(EMP_SKT_Entitled1, 0), IFNULL(EMP_SKT_Carried1, 0), 0, 0, IFNULL(EMP_ABP_Entitled1, 0), IFNULL(EMP_ABP_Carried1, 0), IFNULL(EMP_ABT_Entitled1, 0), IFNULL(EMP_ABT_Carried1, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 2, IFNULL(EMP_HOL_Entitled2, 0), IFNULL(EMP_HOL_Carried2, 0), IFNULL(EMP_SKP_Entitled2, 0), IFNULL(EMP_SKP_Carried2, 0),
       IFNULL(EMP_SKT_Entitled2, 0), IFNULL(EMP_SKT_Carried2, 0), 0, 0, IFNULL(EMP_ABP_Entitled2, 0), IFNULL(EMP_ABP_Carried2, 0), IFNULL(EMP_ABT_Entitled2, 0), IFNULL(EMP_ABT_Carried2, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 3, IFNULL(EMP_HOL_Entitled3, 0), IFNULL(EMP_HOL_Carried3, 0), IFNULL(EMP_SKP_Entitled3, 0), IFNULL(EMP_SKP_Carried3, 0),
       IFNULL(EMP_SKT_Entitled3, 0), IFNULL(EMP_SKT_Carried3, 0), 0, 0, IFNULL(EMP_ABP_Entitled3, 0), IFNULL(EMP_ABP_Carried3, 0), IFNULL(EMP_ABT_Entitled3, 0), IFNULL(EMP_ABT_Carried3, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 4, IFNULL(EMP_HOL_Entitled4, 0), IFNULL(EMP_HOL_Carried4, 0), IFNULL(EMP_SKP_Entitled4, 0), IFNULL(EMP_SKP_Carried4, 0),
       IFNULL(EMP_SKT_Entitled4, 0), IFNULL(EMP_SKT_Carried4, 0), 0, 0, IFNULL(EMP_ABP_Entitled4, 0), IFNULL(EMP_ABP_Carried4, 0), IFNULL(EMP_ABT_Entitled4, 0), IFNULL(EMP_ABT_Carried4, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 5, IFNULL(EMP_HOL_Entitled5, 0), IFNULL(EMP_HOL_Carried5, 0), IFNULL(EMP_SKP_Entitled5, 0), IFNULL(EMP_SKP_Carried5, 0),
       IFNULL(EMP_SKT_Entitled5, 0), IFNULL(EMP_SKT_Carried5, 0), 0, 0, IFNULL(EMP_ABP_Entitled5, 0), IFNULL(EMP_ABP_Carried5, 0), IFNULL(EMP_ABT_Entitled5, 0), IFNULL(EMP_ABT_Carried5, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 6, IFNULL(EMP_HOL_Entitled6, 0), IFNULL(EMP_HOL_Carried6, 0), IFNULL(EMP_SKP_Entitled6, 0), IFNULL(EMP_SKP_Carried6, 0),
       IFNULL(EMP_SKT_Entitled6, 0), IFNULL(EMP_SKT_Carried6, 0), 0, 0, IFNULL(EMP_ABP_Entitled6, 0), IFNULL(EMP_ABP_Carried6, 0), IFNULL(EMP_ABT_Entitled6, 0), IFNULL(EMP_ABT_Carried6, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 7, IFNULL(EMP_HOL_Entitled7, 0), IFNULL(EMP_HOL_Carried7, 0), IFNULL(EMP_SKP_Entitled7, 0), IFNULL(EMP_SKP_Carried7, 0),
       IFNULL(EMP_SKT_Entitled7, 0), IFNULL(EMP_SKT_Carried7, 0), 0, 0, IFNULL(EMP_ABP_Entitled7, 0), IFNULL(EMP_ABP_Carried7, 0), IFNULL(EMP_ABT_Entitled7, 0), IFNULL(EMP_ABT_Carried7, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 8, IFNULL(EMP_HOL_Entitled8, 0), IFNULL(EMP_HOL_Carried8, 0), IFNULL(EMP_SKP_Entitled8, 0), IFNULL(EMP_SKP_Carried8, 0),
       IFNULL(EMP_SKT_Entitled8, 0), IFNULL(EMP_SKT_Carried8, 0), 0, 0, IFNULL(EMP_ABP_Entitled8, 0), IFNULL(EMP_ABP_Carried8, 0), IFNULL(EMP_ABT_Entitled8, 0), IFNULL(EMP_ABT_Carried8, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 9, IFNULL(EMP_HOL_Entitled9, 0), IFNULL(EMP_HOL_Carried9, 0), IFNULL(EMP_SKP_Entitled9, 0), IFNULL(EMP_SKP_Carried9, 0),
       IFNULL(EMP_SKT_Entitled9, 0), IFNULL(EMP_SKT_Carried9, 0), 0, 0, IFNULL(EMP_ABP_Entitled9, 0), IFNULL(EMP_ABP_Carried9, 0), IFNULL(EMP_ABT_Entitled9, 0), IFNULL(EMP_ABT_Carried9, 0) FROM e
UNION ALL SELECT EMP_HOL_Flag, EMP_SCK_Flag, EMP_ABS_Flag, 10, IFNULL(EMP_HOL_Entitled10, 0), IFNULL(EMP_HOL_Carried10, 0), IFNULL(EMP_SKP_Entitled10, 0), IFNULL(EMP_SKP_Carried10, 0),
       IFNULL(EMP_SKT_Entitled10, 0), IFNULL(EMP_SKT_Carried10, 0), 0, 0, IFNULL(EMP_ABP_Entitled10, 0), IFNULL(EMP_ABP_Carried10, 0), IFNULL(EMP_ABT_Entitled10, 0), IFNULL(EMP_ABT_Carried10, 0) FROM e
ORDER BY GridID;
