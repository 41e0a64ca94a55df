-- Returns AllowNegative 'Y' when a type of kind @TypeCode (SP, S, AP, A) linked to employee @ClockNo's company allows a negative balance, else 'N'.
SELECT CASE WHEN EXISTS (
           SELECT 1 FROM [Employees] e
             JOIN [Link_CMP2SKP] l ON l.[LC2SKP_CMP_Code] = e.[EMP_CMP_Code]
             JOIN [Sick Paid] t ON t.[SKP_Code] = l.[LC2SKP_SKP_Code]
            WHERE @TypeCode = 'SP' AND e.[EMP_ClockNumber] = @ClockNo AND t.[SKP_AllowNegative] = 'Y'
           UNION ALL
           SELECT 1 FROM [Employees] e
             JOIN [Link_CMP2SKT] l ON l.[LC2SKT_CMP_Code] = e.[EMP_CMP_Code]
             JOIN [Sick Types] t ON t.[SKT_Code] = l.[LC2SKT_SKT_Code]
            WHERE @TypeCode = 'S' AND e.[EMP_ClockNumber] = @ClockNo AND t.[SKT_AllowNegative] = 'Y'
           UNION ALL
           SELECT 1 FROM [Employees] e
             JOIN [Link_CMP2ABP] l ON l.[LC2ABP_CMP_Code] = e.[EMP_CMP_Code]
             JOIN [Absence Paid] t ON t.[ABP_Code] = l.[LC2ABP_ABP_Code]
            WHERE @TypeCode = 'AP' AND e.[EMP_ClockNumber] = @ClockNo AND t.[ABP_AllowNegative] = 'Y'
           UNION ALL
           SELECT 1 FROM [Employees] e
             JOIN [Link_CMP2ABT] l ON l.[LC2ABT_CMP_Code] = e.[EMP_CMP_Code]
             JOIN [Absence Types] t ON t.[ABT_Code] = l.[LC2ABT_ABT_Code]
            WHERE @TypeCode = 'A' AND e.[EMP_ClockNumber] = @ClockNo AND t.[ABT_AllowNegative] = 'Y')
       THEN 'Y' ELSE 'N' END AS AllowNegative;
