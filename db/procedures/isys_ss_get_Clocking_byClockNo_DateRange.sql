-- Returns the employee's clockings dated fromDate to toDate with activity, cost centre, job sequence, CLI number and terminal names, in time order.
SELECT clk.[CLK_Id] AS CLK_ID, clk.[CLK_Clock_No], clk.[CLK_Date], clk.[CLK_Time], clk.[CLK_Type], clk.[CLK_Terminal] AS CLK_terminal,
       act.[ACT_Name] AS ACT_Name, sel.[SEL_Description] AS SEL_Description, clk.[CLK_CC_Code], clk.[CLK_CLI_Id] AS CLK_CLI_ID,
       cli.[CLI_Number] AS CLI_Number, cc.[CC_Name] AS CLK_CC_Name, ter.[TER_Name] AS TER_Name, job.[JOB_Code] AS JOB_Code, seq.[SEQ_Code] AS SEQ_Code
  FROM [Clocking Records] clk
  LEFT JOIN [Activities] act ON act.[ACT_Code] = clk.[CLK_ACT_Code]
  LEFT JOIN [Cost Centres] cc ON cc.[CC_Code] = clk.[CLK_CC_Code]
  LEFT JOIN [Sequences] seq ON seq.[SEQ_Id] = clk.[CLK_SEQ_Id]
  LEFT JOIN [Sequence List] sel ON sel.[SEL_Id] = seq.[SEQ_SEL_Id]
  LEFT JOIN [Jobs] job ON job.[JOB_Id] = seq.[SEQ_JOB_Id]
  LEFT JOIN [CLI Numbers] cli ON cli.[CLI_Id] = clk.[CLK_CLI_Id]
  LEFT JOIN [Terminals] ter ON ter.[TER_Code] = clk.[CLK_Terminal]
 WHERE clk.[CLK_Clock_No] = @clockno AND TODATE(clk.[CLK_Date]) BETWEEN TODATE(@fromDate) AND TODATE(@toDate)
 ORDER BY clk.[CLK_Date], clk.[CLK_Time];
