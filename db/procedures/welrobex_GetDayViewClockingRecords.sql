-- Returns the clockings of employee @EmpClockNumber on shift date @ShiftDate (yyyyMMdd) with their activity, job, sequence, cost centre,
-- CLI number and terminal names, in time order.
SELECT clk.CLK_Id, clk.CLK_Clock_No, clk.CLK_Type, clk.CLK_Terminal, clk.CLK_Date, clk.CLK_Time, clk.CLK_GeoID, act.ACT_Name, job.JOB_Name,
       sel.SEL_Description, cli.CLI_Number, ter.TER_Name, job.JOB_Code, seq.SEQ_Code, cli.CLI_Unregistered, cc.CC_Name AS CLK_CC_Name,
       clicc.CC_Name AS CLI_CC_Name, clk.CLK_WKD_Code
  FROM [Clocking Records] clk
  LEFT JOIN Activities act ON act.ACT_Code = clk.CLK_ACT_Code
  LEFT JOIN Sequences seq ON seq.SEQ_Id = clk.CLK_SEQ_Id
  LEFT JOIN Jobs job ON job.JOB_Id = seq.SEQ_JOB_Id
  LEFT JOIN [Sequence List] sel ON sel.SEL_Id = seq.SEQ_SEL_Id
  LEFT JOIN [CLI Numbers] cli ON cli.CLI_Id = clk.CLK_CLI_Id
  LEFT JOIN [Cost Centres] cc ON cc.CC_Code = clk.CLK_CC_Code
  LEFT JOIN [Cost Centres] clicc ON clicc.CC_Code = cli.CLI_CC_Code
  LEFT JOIN Terminals ter ON ter.TER_Code = clk.CLK_Terminal
 WHERE clk.CLK_Clock_No = @EmpClockNumber
   AND TODATE(clk.CLK_Shift_Date) = substr(@ShiftDate, 1, 4) || '-' || substr(@ShiftDate, 5, 2) || '-' || substr(@ShiftDate, 7, 2) || ' 00:00:00'
 ORDER BY date(clk.CLK_Date), time(clk.CLK_Time), clk.CLK_Id;
