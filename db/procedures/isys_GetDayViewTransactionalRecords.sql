-- Returns the employee's records of one day (and shift, when given) from the table named by @TableName: ActivityRecords, ActivityRecordsSimul,
-- ShiftRecords, AbsenteeRequest, AbsenteeRecords, ExceptionalRecords or OvertimeDaily. One column set serves every branch, each filling its own
-- columns; the PBS_* pay/bill rate columns have no table in this database and stay NULL.
SELECT r.ACR_Id, r.ACR_Start_Date, r.ACR_Start_Time, r.ACR_Finish_Date, r.ACR_Finish_Time, act.ACT_Name, r.ACR_Time, r.ACR_Contracted,
       r.ACR_CC_Code AS CC_Code, cc.CC_Name, r.ACR_User_Id, r.ACR_WKD_Code, job.JOB_Name, sel.SEL_Description, r.ACR_Is_Authorised1,
       r.ACR_Is_Authorised2, r.ACR_Notes, r.ACR_Rate, r.ACR_Factor, NULL AS PBS_ID, NULL AS PBS_PayRateBase, NULL AS PBS_PayType,
       NULL AS PBS_PayValue, NULL AS PBS_PayRateFinal, NULL AS PBS_BillRateBase, NULL AS PBS_BillType, NULL AS PBS_BillValue,
       NULL AS PBS_BillRateFinal, wkd.WKD_Name, NULL AS SHR_Clock_No, NULL AS SHR_Shift_Date, NULL AS SHR_WKD_Code, NULL AS SHR_Minutes,
       NULL AS SHR_Week_No, NULL AS SHR_Notes, NULL AS SHR_Clocked_Late, NULL AS SHR_Bonus, NULL AS SHR_Start_Date, NULL AS SHR_Start_Time,
       NULL AS SHR_Finish_Date, NULL AS SHR_Finish_Time, NULL AS SHR_ClockIn_Date, NULL AS SHR_ClockIn_Time, NULL AS SHR_ClockOut_Date,
       NULL AS SHR_ClockOut_Time, NULL AS SHR_SeqNo, NULL AS SHR_Tolerance_Before, NULL AS SHR_Tolerance_After, NULL AS SHR_OGS_Code,
       NULL AS SHR_Creation_Date, NULL AS ABQ_Id, NULL AS ABQ_Type, NULL AS ABQ_Start_Date, NULL AS ABQ_Start_Time, NULL AS ABQ_Finish_Date,
       NULL AS ABQ_Finish_Time, NULL AS ABQ_Is_Authorised1, NULL AS ABQ_Is_Authorised2, NULL AS ABQ_Time, NULL AS ABQ_Time_Unpaid, NULL AS ABQ_Rate,
       NULL AS ABQ_Bonus, NULL AS HLT_Paid, NULL AS ABQ_User_Id, NULL AS ABQ_Name, NULL AS ABQ_SubName, NULL AS ABQ_WKD_Code, NULL AS ABR_Id,
       NULL AS ABR_Type, NULL AS ABR_Start_Date, NULL AS ABR_Start_Time, NULL AS ABR_Finish_Date, NULL AS ABR_Finish_Time, NULL AS ABR_Request_Code,
       NULL AS ABR_Is_Authorised1, NULL AS ABR_Is_Authorised2, NULL AS ABR_Time, NULL AS ABR_Time_Unpaid, NULL AS ABR_Rate, NULL AS ABR_Bonus,
       NULL AS ABR_User_Id, NULL AS ABR_Name, NULL AS ABR_SubName, NULL AS ABR_Colour, NULL AS ABR_SubColour, NULL AS ABR_WKD_Code, NULL AS EXR_ID,
       NULL AS EXR_Clock_No, NULL AS EXI_Code, NULL AS EXR_Money, NULL AS EXR_Minutes, NULL AS EXR_Count, NULL AS EXR_Date,
       NULL AS EXR_Include_In_Total, NULL AS EXR_Is_IHours, NULL AS EXR_Is_Locked, NULL AS EXR_Is_Authorised1, NULL AS EXR_Is_Authorised2,
       NULL AS EXR_GeoID, NULL AS EXR_WKD_Code, NULL AS EXI_Name, NULL AS EXI_Colour, NULL AS EXI_Locked, NULL AS OTD_Code, NULL AS OTD_WKD_Code,
       NULL AS OTD_Mins, NULL AS OTD_Hourly_Rate, NULL AS OTD_Factor, NULL AS OTD_Authorised, NULL AS OTD_Type, NULL AS OTD_Id,
       NULL AS OTD_Start_Date, NULL AS OTD_Start_Time, NULL AS OTD_Finish_Date, NULL AS OTD_Finish_Time, NULL AS OTD_Authorised1, NULL AS OVC_Name
  FROM [Activity Records] r LEFT JOIN [Activities] act ON act.ACT_Code = r.ACR_ACT_Code LEFT JOIN [Cost Centres] cc ON cc.CC_Code = r.ACR_CC_Code
  LEFT JOIN [Sequences] seq ON seq.SEQ_Id = r.ACR_SEQ_Id LEFT JOIN [Sequence List] sel ON sel.SEL_Id = seq.SEQ_SEL_Id LEFT JOIN [Jobs] job ON job.JOB_Id = seq.SEQ_JOB_Id
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.ACR_WKD_Code
 WHERE @TableName = 'ActivityRecords' AND r.ACR_Clock_No = @EmpClockNumber AND r.ACR_Shift_Date = @ShiftDate AND (@ShiftCode IS NULL OR r.ACR_WKD_Code = @ShiftCode)
UNION ALL
SELECT r.ACR_Id, r.ACR_Start_Date, r.ACR_Start_Time, r.ACR_Finish_Date, r.ACR_Finish_Time, act.ACT_Name, r.ACR_Time, r.ACR_Contracted,
       r.ACR_CC_Code, cc.CC_Name, r.ACR_User_Id, r.ACR_WKD_Code, job.JOB_Name, sel.SEL_Description, r.ACR_Is_Authorised1, r.ACR_Is_Authorised2,
       r.ACR_Notes, r.ACR_Rate, r.ACR_Factor, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, wkd.WKD_Name, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  FROM [Activity Records Simultaneous] r LEFT JOIN [Activities] act ON act.ACT_Code = r.ACR_ACT_Code LEFT JOIN [Cost Centres] cc ON cc.CC_Code = r.ACR_CC_Code
  LEFT JOIN [Sequences] seq ON seq.SEQ_Id = r.ACR_SEQ_Id LEFT JOIN [Sequence List] sel ON sel.SEL_Id = seq.SEQ_SEL_Id LEFT JOIN [Jobs] job ON job.JOB_Id = seq.SEQ_JOB_Id
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.ACR_WKD_Code
 WHERE @TableName = 'ActivityRecordsSimul' AND r.ACR_Clock_No = @EmpClockNumber AND r.ACR_Shift_Date = @ShiftDate AND (@ShiftCode IS NULL OR r.ACR_WKD_Code = @ShiftCode)
UNION ALL
SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, wkd.WKD_Name, r.SHR_Clock_No, r.SHR_Shift_Date, r.SHR_WKD_Code, r.SHR_Minutes, r.SHR_Week_No, r.SHR_Notes,
       r.SHR_Clocked_Late, r.SHR_Bonus, r.SHR_Start_Date, r.SHR_Start_Time, r.SHR_Finish_Date, r.SHR_Finish_Time, r.SHR_ClockIn_Date,
       r.SHR_ClockIn_Time, r.SHR_ClockOut_Date, r.SHR_ClockOut_Time, r.SHR_SeqNo, r.SHR_Tolerance_Before, r.SHR_Tolerance_After, r.SHR_OGS_Code,
       r.SHR_Creation_Date, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL
  FROM [Shift_Records] r LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.SHR_WKD_Code
 WHERE @TableName = 'ShiftRecords' AND r.SHR_Clock_No = @EmpClockNumber AND r.SHR_Shift_Date = @ShiftDate AND (@ShiftCode IS NULL OR r.SHR_WKD_Code = @ShiftCode)
UNION ALL
SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, r.ABQ_CC_Code, cc.CC_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, wkd.WKD_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, r.ABQ_Id, r.ABQ_Type, r.ABQ_Start_Date, r.ABQ_Start_Time, r.ABQ_Finish_Date, r.ABQ_Finish_Time,
       r.ABQ_Is_Authorised1, r.ABQ_Is_Authorised2, r.ABQ_Time, r.ABQ_Time_Unpaid, r.ABQ_Rate, r.ABQ_Bonus,
       CASE WHEN r.ABQ_Type = 'H' THEN (SELECT x.HLT_Paid FROM [Holiday Types] x WHERE x.HLT_Code = r.ABQ_Code) WHEN r.ABQ_Type IN ('AP', 'SP') THEN 'Y' ELSE 'N' END,
       r.ABQ_User_Id,
       CASE r.ABQ_Type WHEN 'H' THEN (SELECT x.HLT_Name FROM [Holiday Types] x WHERE x.HLT_Code = r.ABQ_Code) WHEN 'S' THEN (SELECT x.SKT_Name FROM [Sick Types] x WHERE x.SKT_Code = r.ABQ_Code) WHEN 'SP' THEN (SELECT x.SKP_Name FROM [Sick Paid] x WHERE x.SKP_Code = r.ABQ_Code) WHEN 'A' THEN (SELECT x.ABT_Name FROM [Absence Types] x WHERE x.ABT_Code = r.ABQ_Code) WHEN 'AP' THEN (SELECT x.ABP_Name FROM [Absence Paid] x WHERE x.ABP_Code = r.ABQ_Code) END,
       CASE r.ABQ_Type WHEN 'S' THEN (SELECT x.SST_Name FROM [Sub Sick Types] x WHERE x.SST_Code = r.ABQ_Code2) WHEN 'SP' THEN (SELECT x.SSP_Name FROM [Sub Sick Paid] x WHERE x.SSP_Code = r.ABQ_Code2) WHEN 'A' THEN (SELECT x.SAT_Name FROM [Sub Absence Types] x WHERE x.SAT_Code = r.ABQ_Code2) WHEN 'AP' THEN (SELECT x.SAP_Name FROM [Sub Absence Paid] x WHERE x.SAP_Code = r.ABQ_Code2) END,
       r.ABQ_WKD_Code, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL
  FROM [Absentee Request] r LEFT JOIN [Cost Centres] cc ON cc.CC_Code = r.ABQ_CC_Code LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.ABQ_WKD_Code
 WHERE @TableName = 'AbsenteeRequest' AND r.ABQ_Clock_No = @EmpClockNumber AND r.ABQ_Shift_Date = @ShiftDate AND (@ShiftCode IS NULL OR r.ABQ_WKD_Code = @ShiftCode)
UNION ALL
SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, r.ABR_CC_Code, cc.CC_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, wkd.WKD_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       CASE WHEN r.ABR_Type = 'H' THEN (SELECT x.HLT_Paid FROM [Holiday Types] x WHERE x.HLT_Code = r.ABR_Code) WHEN r.ABR_Type IN ('AP', 'SP') THEN 'Y' ELSE 'N' END,
       NULL, NULL, NULL, NULL, r.ABR_Id, r.ABR_Type, r.ABR_Start_Date, r.ABR_Start_Time, r.ABR_Finish_Date, r.ABR_Finish_Time, r.ABR_Request_Code,
       r.ABR_Is_Authorised1, r.ABR_Is_Authorised2, r.ABR_Time, r.ABR_Time_Unpaid, r.ABR_Rate, r.ABR_Bonus, r.ABR_User_Id,
       CASE r.ABR_Type WHEN 'H' THEN (SELECT x.HLT_Name FROM [Holiday Types] x WHERE x.HLT_Code = r.ABR_Code) WHEN 'S' THEN (SELECT x.SKT_Name FROM [Sick Types] x WHERE x.SKT_Code = r.ABR_Code) WHEN 'SP' THEN (SELECT x.SKP_Name FROM [Sick Paid] x WHERE x.SKP_Code = r.ABR_Code) WHEN 'A' THEN (SELECT x.ABT_Name FROM [Absence Types] x WHERE x.ABT_Code = r.ABR_Code) WHEN 'AP' THEN (SELECT x.ABP_Name FROM [Absence Paid] x WHERE x.ABP_Code = r.ABR_Code) END,
       CASE r.ABR_Type WHEN 'S' THEN (SELECT x.SST_Name FROM [Sub Sick Types] x WHERE x.SST_Code = r.ABR_Code2) WHEN 'SP' THEN (SELECT x.SSP_Name FROM [Sub Sick Paid] x WHERE x.SSP_Code = r.ABR_Code2) WHEN 'A' THEN (SELECT x.SAT_Name FROM [Sub Absence Types] x WHERE x.SAT_Code = r.ABR_Code2) WHEN 'AP' THEN (SELECT x.SAP_Name FROM [Sub Absence Paid] x WHERE x.SAP_Code = r.ABR_Code2) END,
       CASE r.ABR_Type WHEN 'H' THEN (SELECT x.HLT_Colour FROM [Holiday Types] x WHERE x.HLT_Code = r.ABR_Code) WHEN 'S' THEN (SELECT x.SKT_Colour FROM [Sick Types] x WHERE x.SKT_Code = r.ABR_Code) WHEN 'SP' THEN (SELECT x.SKP_Colour FROM [Sick Paid] x WHERE x.SKP_Code = r.ABR_Code) WHEN 'A' THEN (SELECT x.ABT_Colour FROM [Absence Types] x WHERE x.ABT_Code = r.ABR_Code) WHEN 'AP' THEN (SELECT x.ABP_Colour FROM [Absence Paid] x WHERE x.ABP_Code = r.ABR_Code) END,
       CASE r.ABR_Type WHEN 'S' THEN (SELECT x.SST_Colour FROM [Sub Sick Types] x WHERE x.SST_Code = r.ABR_Code2) WHEN 'SP' THEN (SELECT x.SSP_Colour FROM [Sub Sick Paid] x WHERE x.SSP_Code = r.ABR_Code2) WHEN 'A' THEN (SELECT x.SAT_Colour FROM [Sub Absence Types] x WHERE x.SAT_Code = r.ABR_Code2) WHEN 'AP' THEN (SELECT x.SAP_Colour FROM [Sub Absence Paid] x WHERE x.SAP_Code = r.ABR_Code2) END,
       r.ABR_WKD_Code, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  FROM [Absentee Records] r LEFT JOIN [Cost Centres] cc ON cc.CC_Code = r.ABR_CC_Code LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.ABR_WKD_Code
 WHERE @TableName = 'AbsenteeRecords' AND r.ABR_Clock_No = @EmpClockNumber AND r.ABR_Shift_Date = @ShiftDate AND (@ShiftCode IS NULL OR r.ABR_WKD_Code = @ShiftCode)
UNION ALL
SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, r.EXR_CC_Code, cc.CC_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, wkd.WKD_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, r.EXR_ID,
       r.EXR_Clock_No, r.EXR_EXI_Code, r.EXR_Money, r.EXR_Mins, r.EXR_Count, r.EXR_Date, r.EXR_Include_In_Total, r.EXR_Is_IHours, r.EXR_Is_Locked,
       r.EXR_Is_Authorised1, r.EXR_Is_Authorised2, r.EXR_GeoID, r.EXR_WKD_Code, exi.EXI_Name, exi.EXI_Colour, exi.EXI_Locked, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
  FROM [EXCEPTIONAL RECORDS] r LEFT JOIN [EXCEPTIONAL ITEMS TYPES] exi ON exi.EXI_Code = r.EXR_EXI_Code LEFT JOIN [Cost Centres] cc ON cc.CC_Code = r.EXR_CC_Code
  LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.EXR_WKD_Code
 WHERE @TableName = 'ExceptionalRecords' AND r.EXR_Clock_No = @EmpClockNumber AND TODATE(r.EXR_Date) = @ShiftDate AND (@ShiftCode IS NULL OR r.EXR_WKD_Code = @ShiftCode)
UNION ALL
SELECT NULL, NULL, NULL, NULL, NULL, act.ACT_Name, NULL, NULL, r.OTD_CC_Code, cc.CC_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, wkd.WKD_Name, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
       NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, r.OTD_Code, r.OTD_WKD_Code, r.OTD_Mins,
       r.OTD_Hourly_Rate, r.OTD_Factor, r.OTD_Authorised, r.OTD_Type, r.OTD_Id, r.OTD_Start_Date, r.OTD_Start_Time, r.OTD_Finish_Date,
       r.OTD_Finish_Time, r.OTD_Authorised1, ovc.OVC_Name
  FROM [Overtime Daily] r LEFT JOIN [Cost Centres] cc ON cc.CC_Code = r.OTD_CC_Code LEFT JOIN [Activities] act ON act.ACT_Code = r.OTD_ACT_Code
  LEFT JOIN [Overtime Categories] ovc ON ovc.OVC_Code = r.OTD_OVC_Code LEFT JOIN [Working Days] wkd ON wkd.WKD_Code = r.OTD_WKD_Code
 WHERE @TableName = 'OvertimeDaily' AND r.OTD_Clock_No = @EmpClockNumber AND r.OTD_Shift_Date = @ShiftDate AND (@ShiftCode IS NULL OR r.OTD_WKD_Code = @ShiftCode);
