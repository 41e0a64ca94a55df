-- Returns every day of a rota with each of its shifts and the shift's contracted hours (days without a shift included, by day number).
SELECT wds.[WDS_WKD_Code] AS WDS_WKD_Code, wrd.[WRD_No] AS WDS_WRD_No, wkd.[WKD_Contracted_Hours] AS WKD_Contracted_Hours
  FROM [Working Rota Days] wrd
  LEFT JOIN [Working_Day_Shifts] wds ON wds.[WDS_WRD_ROT_Code] = wrd.[WRD_ROT_Code] AND wds.[WDS_WRD_No] = wrd.[WRD_No]
  LEFT JOIN [Working Days] wkd ON wkd.[WKD_Code] = wds.[WDS_WKD_Code]
 WHERE wrd.[WRD_ROT_Code] = @RotaCode
 ORDER BY wrd.[WRD_No], wds.[WDS_SeqNo];
