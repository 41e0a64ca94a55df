-- Returns the day's overtime group day contracted flag and the shift's contracted minutes (contracted hours if contracted, else target hours).
SELECT IFNULL(ogd.[OGD_Contracted], 'N') AS OGD_Contracted,
       CASE WHEN wkd.[WKD_Contracted] = 'Y'
            THEN CAST(strftime('%H', wkd.[WKD_Contracted_Hours]) AS INTEGER) * 60 + CAST(strftime('%M', wkd.[WKD_Contracted_Hours]) AS INTEGER)
            ELSE IFNULL(CAST(strftime('%H', wkd.[WKD_Target_Hours]) AS INTEGER) * 60 + CAST(strftime('%M', wkd.[WKD_Target_Hours]) AS INTEGER), 0)
       END AS Contracted
  FROM [Working Days] wkd
  LEFT JOIN [Daily Records] dyr ON dyr.[DYR_Clock_No] = @ClockNumber AND dyr.[DYR_Shift_Date] = @ShiftDate
  LEFT JOIN [Overtime Group Day] ogd ON ogd.[OGD_Code] = dyr.[DYR_OGD_Code]
 WHERE wkd.[WKD_Code] = @code;
