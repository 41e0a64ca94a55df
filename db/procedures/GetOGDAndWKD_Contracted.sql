-- Returns in Sql the OT contracted flag (Y/N) of an employee's shift: its overtime group shift, else the day's overtime group day, else the working day.
SELECT COALESCE(
         (SELECT ogs.[OGS_Contracted] FROM [Shift_Records] shr
            JOIN [Overtime_Group_Shift] ogs ON ogs.[OGS_Code] = shr.[SHR_OGS_Code]
           WHERE shr.[SHR_Clock_No] = @ClockNumber AND TODATE(shr.[SHR_Shift_Date]) = TODATE(@ShiftDate) AND shr.[SHR_WKD_Code] = @Wkdcode
           ORDER BY shr.[SHR_SeqNo] LIMIT 1),
         (SELECT ogd.[OGD_Contracted] FROM [Daily Records] dyr
            JOIN [Overtime Group Day] ogd ON ogd.[OGD_Code] = dyr.[DYR_OGD_Code]
           WHERE dyr.[DYR_Clock_No] = @ClockNumber AND TODATE(dyr.[DYR_Shift_Date]) = TODATE(@ShiftDate)),
         (SELECT wkd.[WKD_Contracted] FROM [Working Days] wkd WHERE wkd.[WKD_Code] = @Wkdcode),
         'N') AS Sql;
