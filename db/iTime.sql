-- The iTime database for the SQLite stand-in: every table that the DTOs map, with the columns of
-- their DataMapping attributes and the keys of their TableUniqueKey attributes; no data.
CREATE TABLE [Absence Paid] (
  [ABP_Code] INTEGER,
  [ABP_Name] TEXT,
  [ABP_Colour] TEXT,
  [ABP_Mins] INTEGER,
  [ABP_Shift_Mins] TEXT,
  [ABP_include_In_Bradford] TEXT,
  [ABP_Grid_Id] INTEGER,
  [ABP_AllowNegative] TEXT,
  [ABP_POAFWTR] TEXT,
  [ABP_Entitled] REAL,
  [ABP_AnnualizedHoursReduce] TEXT,
  [ABP_Custom1] TEXT,
  [ABP_Custom2] TEXT,
  [ABP_Custom3] TEXT,
  [ABP_Custom4] TEXT,
  [ABP_Custom5] TEXT,
  [ABP_NoRSACoverRequired] INTEGER,
  [ABP_Apportion] INTEGER,
  [ABP_TOIL] INTEGER,
  [ABP_SelfService] INTEGER,
  PRIMARY KEY ([ABP_Code])
);
CREATE TABLE [Absence Types] (
  [ABT_Code] INTEGER,
  [ABT_Name] TEXT,
  [ABT_Colour] TEXT,
  [ABT_Include_In_Bradford] TEXT,
  [ABT_Grid_Id] INTEGER,
  [ABT_AllowNegative] TEXT,
  [ABT_POAFWTR] TEXT,
  [ABT_AnnualizedHoursReduce] TEXT,
  [ABT_Custom1] TEXT,
  [ABT_Custom2] TEXT,
  [ABT_Custom3] TEXT,
  [ABT_Custom4] TEXT,
  [ABT_Custom5] TEXT,
  [ABT_NoRSACoverRequired] INTEGER,
  [ABT_Apportion] INTEGER,
  [ABT_TOIL] INTEGER,
  [ABT_SelfService] INTEGER,
  PRIMARY KEY ([ABT_Code])
);
CREATE TABLE [AbsenceTypeGridDetails] (
  [GridID] INTEGER,
  [Description] TEXT
);
CREATE TABLE [Absentee Records] (
  [ABR_Id] INTEGER,
  [ABR_Clock_No] INTEGER,
  [ABR_Shift_Date] TEXT,
  [ABR_Type] TEXT,
  [ABR_Code] INTEGER,
  [ABR_Days] REAL,
  [ABR_Period] TEXT,
  [ABR_Flag] TEXT,
  [ABR_Time] INTEGER,
  [ABR_Rate] REAL,
  [ABR_Start_Date] TEXT,
  [ABR_Start_Time] TEXT,
  [ABR_Finish_Date] TEXT,
  [ABR_Finish_Time] TEXT,
  [ABR_Notes] TEXT,
  [ABR_User_Id] TEXT,
  [ABR_Bonus] REAL,
  [ABR_Code2] INTEGER,
  [ABR_Time_Unpaid] INTEGER,
  [ABR_Is_Authorised1] TEXT,
  [ABR_Is_Authorised2] TEXT,
  [ABR_CC_Code] TEXT,
  [ABR_Request_Code] INTEGER,
  [ABR_WKD_Code] TEXT,
  PRIMARY KEY ([ABR_Id])
);
CREATE TABLE [Absentee Request] (
  [ABQ_Id] INTEGER,
  [ABQ_Clock_No] INTEGER,
  [ABQ_Shift_Date] TEXT,
  [ABQ_Type] TEXT,
  [ABQ_Code] INTEGER,
  [ABQ_Days] REAL,
  [ABQ_Period] TEXT,
  [ABQ_Flag] TEXT,
  [ABQ_Time] INTEGER,
  [ABQ_Rate] REAL,
  [ABQ_Start_Date] TEXT,
  [ABQ_Start_Time] TEXT,
  [ABQ_Finish_Date] TEXT,
  [ABQ_Finish_Time] TEXT,
  [ABQ_Notes] TEXT,
  [ABQ_User_Id] TEXT,
  [ABQ_Bonus] REAL,
  [ABQ_Code2] INTEGER,
  [ABQ_Time_Unpaid] INTEGER,
  [ABQ_Is_Authorised1] TEXT,
  [ABQ_Is_Authorised2] TEXT,
  [ABQ_Request_Code] INTEGER,
  [ABQ_CC_Code] TEXT,
  [ABQ_WKD_Code] TEXT,
  PRIMARY KEY ([ABQ_Id])
);
CREATE TABLE [Absentee Status] (
  [AST_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AST_ABR_Id] INTEGER,
  [AST_Clock_No] INTEGER,
  [AST_Shift_Date] TEXT,
  [AST_Days] REAL,
  [AST_Time] INTEGER,
  [AST_ABR_Days] REAL,
  [AST_ABR_Time] INTEGER
);
CREATE TABLE [Access Level Details] (
  [ALD_Code] INTEGER,
  [ALD_ACS_Code] TEXT,
  [ALD_TER_Code] TEXT,
  [ALD_SCH_Code] TEXT,
  [ALD_ZON_Code] TEXT,
  [ALD_Id] INTEGER,
  [ALD_Training] INTEGER,
  [TER_ZON_Code1_Name] TEXT,
  [TER_ZON_Code2_Name] TEXT,
  PRIMARY KEY ([ALD_Code])
);
CREATE TABLE [Access Levels] (
  [ACS_Code] TEXT,
  [ACS_Name] TEXT,
  [ACS_FireAlarmGroupFlag] TEXT,
  [ACS_EnableTraining] INTEGER,
  [ACS_TPT_Code] INTEGER,
  PRIMARY KEY ([ACS_Code])
);
CREATE TABLE [Access_Profile_Levels] (
  [APL_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [APL_ACP_Code] TEXT,
  [APL_ACS_Code] TEXT,
  [APL_Active] TEXT
);
CREATE TABLE [Access_Profiles] (
  [ACP_Code] TEXT,
  [ACP_Name] TEXT,
  PRIMARY KEY ([ACP_Code])
);
CREATE TABLE [Activities] (
  [ACT_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ACT_Code] TEXT,
  [ACT_Name] TEXT,
  [ACT_Email] TEXT,
  [ACT_EMP_Rate] REAL,
  [ACT_Rate] REAL,
  [ACT_Terminal_Code] INTEGER,
  [ACT_Break] TEXT,
  [ACT_Paid] TEXT,
  [ACT_Offsite] TEXT,
  [ACT_Custom1] TEXT,
  [ACT_Custom2] TEXT,
  [ACT_Custom3] TEXT,
  [ACT_Custom4] TEXT,
  [ACT_Pot] INTEGER,
  [ACT_AutoClockFinish] TEXT,
  [ACT_Custom5] TEXT,
  [ACT_TCustom1] TEXT,
  [ACT_TCustom2] TEXT,
  [ACT_TCustom3] TEXT,
  [ACT_TCustom4] TEXT,
  [ACT_TCustom5] TEXT,
  [ACT_TCustom6] TEXT,
  [ACT_TCustom7] TEXT,
  [ACT_TCustom8] TEXT,
  [ACT_TCustom9] TEXT,
  [ACT_TCustom10] TEXT,
  [ACT_NCustom1] REAL,
  [ACT_NCustom2] REAL,
  [ACT_NCustom3] REAL,
  [ACT_NCustom4] REAL,
  [ACT_NCustom5] REAL,
  [ACT_NCustom6] REAL,
  [ACT_NCustom7] REAL,
  [ACT_NCustom8] REAL,
  [ACT_NCustom9] REAL,
  [ACT_NCustom10] REAL,
  [ACT_DCustom1] TEXT,
  [ACT_DCustom2] TEXT,
  [ACT_DCustom3] TEXT,
  [ACT_DCustom4] TEXT,
  [ACT_DCustom5] TEXT,
  [ACT_DCustom6] TEXT,
  [ACT_DCustom7] TEXT,
  [ACT_DCustom8] TEXT,
  [ACT_DCustom9] TEXT,
  [ACT_DCustom10] TEXT
);
CREATE TABLE [Activity Records] (
  [ACR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ACR_Clock_No] INTEGER,
  [ACR_Shift_Date] TEXT,
  [ACR_Time] INTEGER,
  [ACR_WKD_Code] TEXT,
  [ACR_ACT_Code] TEXT,
  [ACR_CC_Code] TEXT,
  [ACR_BRK_Code] INTEGER,
  [ACR_Type] TEXT,
  [ACR_User_Id] TEXT,
  [ACR_Rate] REAL,
  [ACR_Factor] INTEGER,
  [ACR_Query] TEXT,
  [ACR_Contracted] TEXT,
  [ACR_Start_Date] TEXT,
  [ACR_Start_Time] TEXT,
  [ACR_Finish_Date] TEXT,
  [ACR_Finish_Time] TEXT,
  [ACR_ClockIn_Date] TEXT,
  [ACR_ClockIn_Time] TEXT,
  [ACR_ClockOut_Date] TEXT,
  [ACR_ClockOut_Time] TEXT,
  [ACR_Notes] TEXT,
  [ACR_SEQ_Id] INTEGER,
  [ACR_Continue_Brk] INTEGER,
  [ACR_Continue_ClockIn] INTEGER,
  [ACR_Quantity] INTEGER,
  [ACR_Is_Authorised1] TEXT,
  [ACR_Is_Authorised2] TEXT
);
CREATE TABLE [Activity Records Simultaneous] (
  [ACR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ACR_Clock_No] INTEGER,
  [ACR_Shift_Date] TEXT,
  [ACR_Time] INTEGER,
  [ACR_WKD_Code] TEXT,
  [ACR_ACT_Code] TEXT,
  [ACR_CC_Code] TEXT,
  [ACR_BRK_Code] INTEGER,
  [ACR_Type] TEXT,
  [ACR_User_Id] TEXT,
  [ACR_Rate] REAL,
  [ACR_Factor] INTEGER,
  [ACR_Query] TEXT,
  [ACR_Contracted] TEXT,
  [ACR_Start_Date] TEXT,
  [ACR_Start_Time] TEXT,
  [ACR_Finish_Date] TEXT,
  [ACR_Finish_Time] TEXT,
  [ACR_ClockIn_Date] TEXT,
  [ACR_ClockIn_Time] TEXT,
  [ACR_ClockOut_Date] TEXT,
  [ACR_ClockOut_Time] TEXT,
  [ACR_Notes] TEXT,
  [ACR_SEQ_Id] INTEGER,
  [ACR_Continue_Brk] INTEGER,
  [ACR_Continue_ClockIn] INTEGER,
  [ACR_Quantity] INTEGER,
  [ACR_Is_Authorised1] TEXT,
  [ACR_Is_Authorised2] TEXT
);
CREATE TABLE [Address] (
  [ADR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADR_Clock_No] INTEGER,
  [ADR_DateFrom] TEXT,
  [ADR_DateTo] TEXT,
  [ADR_Address1] TEXT,
  [ADR_Address2] TEXT,
  [ADR_Address3] TEXT,
  [ADR_Address4] TEXT,
  [ADR_Postcode] TEXT,
  [ADR_Custom1] TEXT,
  [ADR_Custom2] TEXT,
  [ADR_Custom3] TEXT,
  [ADR_Custom4] TEXT,
  [ADR_Custom5] TEXT,
  [ADR_Custom6] TEXT
);
CREATE TABLE [Addresses] (
  [ADD_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADD_Line1] TEXT,
  [ADD_Line2] TEXT,
  [ADD_Line3] TEXT,
  [ADD_Line4] TEXT,
  [ADD_Line5] TEXT,
  [ADD_PostCode] TEXT
);
CREATE TABLE [Admin] (
  [ADM_Key] TEXT,
  [ADM_Value] TEXT,
  PRIMARY KEY ([ADM_Key])
);
CREATE TABLE [Admin_Banked_Hours] (
  [ABH_CMP_Code] TEXT,
  [ABH_HLT_Code] INTEGER,
  [ABH_EndOfYear] TEXT,
  PRIMARY KEY ([ABH_CMP_Code])
);
CREATE TABLE [Admin_Company] (
  [ADM_CMP_Code] TEXT,
  [ADM_Key] TEXT,
  [ADM_Value] TEXT,
  PRIMARY KEY ([ADM_CMP_Code], [ADM_Key])
);
CREATE TABLE [Allergies] (
  [ALL_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ALL_Clock_No] INTEGER,
  [ALL_DateFrom] TEXT,
  [ALL_DateTo] TEXT,
  [ALL_Type] TEXT,
  [ALL_Detail] TEXT,
  [ALL_Code] INTEGER
);
CREATE TABLE [Allergy List] (
  [AGL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AGL_Name] TEXT
);
CREATE TABLE [Appraisal] (
  [APR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [APR_Clock_no] INTEGER,
  [APR_Date] TEXT,
  [APR_Type] TEXT,
  [APR_Reason] TEXT,
  [APR_Result] TEXT,
  [APR_Review] TEXT,
  [APR_Result2] TEXT,
  [APR_Code] INTEGER,
  [APR_Given_By] TEXT,
  [APR_Reviewed] TEXT,
  [APR_AuditReviewedWho] TEXT,
  [APR_AuditReviewedWhen] TEXT
);
CREATE TABLE [Appraisal List] (
  [APL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [APL_Name] TEXT
);
CREATE TABLE [Asset Locations] (
  [ASL_Code] TEXT,
  [ASL_Name] TEXT,
  [ASL_Colour] TEXT,
  PRIMARY KEY ([ASL_Code])
);
CREATE TABLE [Assets] (
  [AST_ClockNumber] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AST_Badge_Id] TEXT,
  [AST_Name] TEXT,
  [AST_Description] TEXT,
  [AST_TER_Reader] TEXT,
  [AST_Logged_To] TEXT,
  [AST_LOC_Code] TEXT,
  [AST_TER_Code] TEXT,
  [AST_LOC_Date] TEXT,
  [AST_LOC_Time] TEXT
);
CREATE TABLE [Bank Details] (
  [BNK_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [BNK_Clock_No] INTEGER,
  [BNK_DateFrom] TEXT,
  [BNK_DateTo] TEXT,
  [BNK_Bank] TEXT,
  [BNK_SortCode] TEXT,
  [BNK_AccountNo] TEXT,
  [BNK_BuildSocRef] TEXT
);
CREATE TABLE [Benefits] (
  [BEN_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [BEN_Clock_No] INTEGER,
  [BEN_DateFrom] TEXT,
  [BEN_DateTo] TEXT,
  [BEN_Type] TEXT,
  [BEN_Detail] TEXT
);
CREATE TABLE [Breaks] (
  [BRK_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [BRK_WKD_Code] TEXT,
  [BRK_Type] TEXT,
  [BRK_Start] TEXT,
  [BRK_Finish] TEXT,
  [BRK_Duration] TEXT,
  [BRK_Deduct_After] TEXT,
  [BRK_Penalty_Start] TEXT,
  [BRK_Penalty_Finish] TEXT,
  [BRK_Clocked] TEXT,
  [BRK_Mandatory] TEXT,
  [BRK_ACT_Code] TEXT,
  [BRK_Grace] TEXT,
  [BRK_Time_From] TEXT,
  [BRK_Minimum] TEXT,
  [BRK_Maximum] TEXT,
  [BRK_AutoBreakStart] TEXT,
  [BRK_StartBreakTime] TEXT,
  [BRK_AutoBreakFinish] TEXT,
  [BRK_FinishBreakTime] TEXT,
  [BRK_Cumulative] TEXT
);
CREATE TABLE [Business Qualifications] (
  [BUS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [BUS_Clock_No] INTEGER,
  [BUS_DateFrom] TEXT,
  [BUS_DateTo] TEXT,
  [BUS_Type] TEXT,
  [BUS_Detail] TEXT
);
CREATE TABLE [Button] (
  [BUT_Code] TEXT,
  [BUT_CC_Code] TEXT,
  PRIMARY KEY ([BUT_Code], [BUT_CC_Code])
);
CREATE TABLE [Buttons] (
  [BTN_Code] TEXT,
  [BTN_Name] TEXT,
  [BTN_ACT_Code] TEXT,
  [BTN_StartFinish] TEXT,
  PRIMARY KEY ([BTN_Code])
);
CREATE TABLE [CalendarHolidayGlobal] (
  [CALH_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CALH_Description] TEXT,
  [CALH_HLT_Code] INTEGER,
  [CALH_AbrDate] TEXT,
  [CALH_AbrPeriod] TEXT,
  [CALH_AbrFlag] TEXT,
  [CALH_AbrStartTime] TEXT,
  [CALH_AbrEndtime] TEXT,
  [CALH_AbrMinutes] INTEGER
);
CREATE TABLE [CalendarView] (
  [c_CLOCKNO] INTEGER,
  [c_DATE] TEXT,
  [c_TEXT] TEXT,
  [c_COLOUR] TEXT,
  [c_IMAGE] TEXT,
  [c_BOLD] INTEGER
);
CREATE TABLE [Check_Call_DueTimes] (
  [CCD_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CCD_ClockNo] INTEGER,
  [CCD_CCP_Id] INTEGER,
  [CCD_DueTime] TEXT,
  [CCD_DueTimeEarly] TEXT,
  [CCD_DueTimeLate] TEXT,
  [CCD_EXC_Code] INTEGER,
  [CCD_Group_Id] TEXT,
  [CCD_Group_GUID] TEXT
);
CREATE TABLE [Check_Call_Inclusions] (
  [CCI_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CCI_CTE_Id] INTEGER,
  [CCI_ABR_Type] TEXT,
  [CCI_ABR_Code] INTEGER
);
CREATE TABLE [Check_Call_Pattern] (
  [CCP_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CCP_Description] TEXT,
  [CCP_Enabled] INTEGER,
  [CCP_ToleranceEarly] INTEGER,
  [CCP_ToleranceLate] INTEGER,
  [CCP_PublicHolidayMode] INTEGER,
  [CCP_CCT_Code] TEXT,
  [CCP_CreatedAt] TEXT,
  [CCP_ModifiedOn] TEXT,
  [CCP_ModifiedBy] TEXT
);
CREATE TABLE [Check_Call_Temporal] (
  [CTE_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CTE_CCP_Id] INTEGER,
  [CTE_Freq_Type] INTEGER,
  [CTE_Freq_Interval] INTEGER,
  [CTE_Freq_Subday_Type] INTEGER,
  [CTE_Freq_Subday_Interval] INTEGER,
  [CTE_Freq_Relative_Interval] INTEGER,
  [CTE_Freq_Recurrence_Factor] INTEGER,
  [CTE_Active_Start_Date] TEXT,
  [CTE_Active_End_Date] TEXT,
  [CTE_Active_Start_Time] TEXT,
  [CTE_Active_End_Time] TEXT,
  [CTE_Summary] TEXT
);
CREATE TABLE [Check_Call_Type] (
  [CCT_Code] TEXT,
  [CCT_Description] TEXT,
  PRIMARY KEY ([CCT_Code])
);
CREATE TABLE [CLI Numbers] (
  [CLI_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CLI_CC_Code] TEXT,
  [CLI_ACT_Code] TEXT,
  [CLI_Number] TEXT,
  [CLI_Primary] TEXT,
  [CLI_SIN_Enforcement] TEXT,
  [CLI_Unregistered] TEXT
);
CREATE TABLE [Client Seats] (
  [CLS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CLS_Client] TEXT
);
CREATE TABLE [Clocking Records] (
  [CLK_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CLK_Clock_No] INTEGER,
  [CLK_Shift_Date] TEXT,
  [CLK_WKD_Code] TEXT,
  [CLK_ACT_Code] TEXT,
  [CLK_CC_Code] TEXT,
  [CLK_BRK_Code] INTEGER,
  [CLK_Type] TEXT,
  [CLK_Terminal] TEXT,
  [CLK_Query] TEXT,
  [CLK_Processed] TEXT,
  [CLK_Date] TEXT,
  [CLK_Time] TEXT,
  [CLK_SEQ_Id] INTEGER,
  [CLK_CLI_Id] INTEGER,
  [CLK_GeoID] INTEGER,
  [GeoIdLocation] TEXT
);
CREATE TABLE [Clocking_Records] (
  [CLK_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CLK_Clock_No] INTEGER,
  [CLK_Date] TEXT,
  [CLK_Time] TEXT,
  [CLK_Type] TEXT,
  [CLK_terminal] TEXT,
  [ACT_Name] TEXT,
  [SEL_Description] TEXT,
  [CLK_CC_Code] TEXT,
  [CLK_CLI_ID] INTEGER,
  [CLI_Number] TEXT,
  [CLK_CC_Name] TEXT,
  [TER_Name] TEXT,
  [JOB_Code] TEXT,
  [SEQ_Code] TEXT
);
CREATE TABLE [Companies] (
  [CMP_Code] TEXT,
  [CMP_Name] TEXT,
  [CMP_Training_Budget] REAL,
  [CMP_Custom1] TEXT,
  [CMP_RsaAvailability] INTEGER,
  [CMP_CustomDate1] TEXT,
  [CMP_Custom2] TEXT,
  [CMP_Custom3] TEXT,
  [CMP_Custom4] TEXT,
  [CMP_Custom5] TEXT,
  [CMP_Custom6] TEXT,
  [CMP_Custom7] TEXT,
  [CMP_Custom8] TEXT,
  [CMP_Custom9] TEXT,
  [CMP_Custom10] TEXT,
  [CMP_Email] TEXT,
  [Permission] INTEGER,
  PRIMARY KEY ([CMP_Code])
);
CREATE TABLE [Company_Group] (
  [CGR_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CGR_Name] TEXT,
  [CGR_CustomDate1] TEXT
);
CREATE TABLE [Condition List] (
  [CNL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CNL_Name] TEXT
);
CREATE TABLE [Conditions] (
  [CND_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CND_Clock_No] INTEGER,
  [CND_DateFrom] TEXT,
  [CND_DateTo] TEXT,
  [CND_Type] TEXT,
  [CND_Detail] TEXT,
  [CND_Code] INTEGER
);
CREATE TABLE [Contact_Addresses] (
  [CAD_CON_Id] INTEGER,
  [CAD_ADD_Id] INTEGER,
  PRIMARY KEY ([CAD_CON_Id])
);
CREATE TABLE [Contact_Custom] (
  [CCU_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CCU_CON_Id] INTEGER,
  [CCU_CustomString1] TEXT,
  [CCU_CustomString2] TEXT,
  [CCU_CustomString3] TEXT,
  [CCU_CustomString4] TEXT,
  [CCU_CustomString5] TEXT
);
CREATE TABLE [Contacts] (
  [CON_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CON_Title] TEXT,
  [CON_Name] TEXT,
  [CON_Description] TEXT,
  [CON_Is_Primary] INTEGER,
  [CON_PhoneNumber_1] TEXT,
  [CON_PhoneNumber_2] TEXT,
  [CON_PhoneNumber_3] TEXT,
  [CON_Email] TEXT,
  [CON_Fax] TEXT
);
CREATE TABLE [Contract_Type] (
  [CNT_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CNT_Code] TEXT,
  [CNT_Description] TEXT
);
CREATE TABLE [Contractors] (
  [CON_ClockNumber] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CON_Badge_Id] TEXT,
  [CON_Forename] TEXT,
  [CON_Surname] TEXT,
  [CON_Gender] TEXT,
  [CON_Company] TEXT,
  [CON_Visiting] TEXT,
  [CON_Date_Leaving] TEXT,
  [CON_Notes] TEXT,
  [CON_ZON_Code] TEXT,
  [CON_TER_Code] TEXT,
  [CON_TER_Reader] TEXT,
  [CON_ZON_Date] TEXT,
  [CON_ZON_Time] TEXT,
  [CON_Telephone] TEXT,
  [CON_PDA_CHK] TEXT,
  [CON_CCustom1] TEXT,
  [CON_CCustom2] TEXT,
  [CON_CCustom3] TEXT,
  [CON_CCustom4] TEXT,
  [CON_CCustom5] TEXT,
  [CON_CCustom6] TEXT,
  [CON_RawBadgeID] TEXT,
  [CON_RawBadgeInUse] TEXT,
  [CON_ACP_Code] TEXT,
  [CON_CardSet] INTEGER,
  [CON_CardSetRawBadge] INTEGER
);
CREATE TABLE [Cost Centre Ethnic] (
  [CCE_CC_Code] TEXT,
  [CCE_ETH_Id] INTEGER,
  [CCE_Value] TEXT,
  PRIMARY KEY ([CCE_CC_Code], [CCE_ETH_Id])
);
CREATE TABLE [Cost Centre Groups] (
  [CCG_Code] TEXT,
  [CCG_Name] TEXT,
  PRIMARY KEY ([CCG_Code])
);
CREATE TABLE [COST CENTRE TARGET] (
  [CCT_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CCT_CC_Code] TEXT,
  [CCT_Target] INTEGER,
  [CCT_Start] TEXT,
  [CCT_Finish] TEXT
);
CREATE TABLE [Cost Centres] (
  [CC_Name] TEXT,
  [CC_Code] TEXT,
  [CC_Email] TEXT,
  [CC_Emp_Rate] REAL,
  [CC_Rate] REAL,
  [CC_Terminal_Code] INTEGER,
  [CC_Use_Piece_Rate] TEXT,
  [CC_CCG_Code] TEXT,
  [CC_Custom1] TEXT,
  [CC_Custom2] TEXT,
  [CC_Custom3] TEXT,
  [CC_Custom4] TEXT,
  [CC_Custom5] TEXT,
  [CC_Custom6] TEXT,
  [CC_Custom7] TEXT,
  [CC_Custom8] TEXT,
  [CC_Custom9] TEXT,
  [CC_Custom10] TEXT,
  [CC_Primary] TEXT,
  [CC_Archive_Date] TEXT,
  [CC_IsTimesheet] TEXT,
  [CC_Timesheet1] TEXT,
  [CC_Timesheet2] TEXT,
  [CC_Timesheet3] TEXT,
  [CC_Timesheet4] TEXT,
  [CC_Timesheet5] TEXT,
  [CC_Timesheet6] TEXT,
  [CC_Timesheet7] TEXT,
  [CC_Timesheet8] TEXT,
  [CC_Timesheet9] TEXT,
  [CC_Timesheet10] TEXT,
  [CC_Timesheet11] TEXT,
  [CC_Timesheet12] TEXT,
  [CC_Timesheet13] TEXT,
  [CC_Timesheet14] TEXT,
  [CC_Timesheet15] TEXT,
  [CC_TimesheetAuth1] TEXT,
  [CC_TimesheetAuth2] TEXT,
  [CC_NewRate] REAL,
  [CC_NewRate_Date] TEXT,
  [CC_Custom11] TEXT,
  [CC_Custom12] TEXT,
  [CC_Custom13] TEXT,
  [CC_Custom14] TEXT,
  [CC_Custom15] TEXT,
  [CC_Custom16] TEXT,
  [CC_Custom17] TEXT,
  [CC_Custom18] TEXT,
  [CC_Custom19] TEXT,
  [CC_Custom20] TEXT,
  [CC_CustomCheckbox1] INTEGER,
  [CC_CustomCheckbox2] INTEGER,
  [CC_CustomCheckbox3] INTEGER,
  [CC_CustomCheckbox4] INTEGER,
  [CC_CustomCheckbox5] INTEGER,
  [CC_CustomCheckbox6] INTEGER,
  [CC_CustomCheckbox7] INTEGER,
  [CC_CustomCheckbox8] INTEGER,
  [CC_CustomCheckbox9] INTEGER,
  [CC_CustomCheckbox10] INTEGER,
  [CC_CustomCheckbox11] INTEGER,
  [CC_CustomCheckbox12] INTEGER,
  [CC_CustomCheckbox13] INTEGER,
  PRIMARY KEY ([CC_Code])
);
CREATE TABLE [Daily Records] (
  [DYR_Clock_No] INTEGER,
  [DYR_Shift_Date] TEXT,
  [DYR_Time] INTEGER,
  [DYR_WKD_Code] TEXT,
  [DYR_Week_No] INTEGER,
  [DYR_Notes] TEXT,
  [DYR_Clocked_Late] TEXT,
  [DYR_Missed_Clocking] TEXT,
  [DYR_WKD_Flag] TEXT,
  [DYR_Bonus] REAL,
  [DYR_Start_Date] TEXT,
  [DYR_Start_Time] TEXT,
  [DYR_Finish_Date] TEXT,
  [DYR_Finish_Time] TEXT,
  [DYR_ClockIn_Date] TEXT,
  [DYR_ClockIn_Time] TEXT,
  [DYR_ClockOut_Date] TEXT,
  [DYR_ClockOut_Time] TEXT,
  [DYR_Locked] TEXT,
  [DYR_OGD_Code] TEXT,
  [DYR_ShiftBonus] REAL,
  [DYR_Is_Unscheduled] INTEGER,
  [DYR_Shift_Assignment_Type] TEXT,
  PRIMARY KEY ([DYR_Clock_No], [DYR_Shift_Date])
);
CREATE TABLE [Daily_Notes] (
  [DNO_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DNO_Clock_No] INTEGER,
  [DNO_Shift_Date] TEXT,
  [DNO_WKD_Code] TEXT,
  [DNO_SIT_Code] TEXT,
  [DNO_Origin] TEXT,
  [DNO_Origin_Type] TEXT,
  [DNO_Origin_Id] INTEGER,
  [DNO_NTY_Id] INTEGER,
  [DNO_Username] TEXT,
  [DNO_Created] TEXT,
  [DNO_Detail] TEXT
);
CREATE TABLE [DBXConfig] (
  [DBX_Key] TEXT,
  [DBX_Value] TEXT,
  [DBX_UpdatedWhen] TEXT,
  [DBX_UpdatedUser] TEXT,
  PRIMARY KEY ([DBX_Key])
);
CREATE TABLE [Departments] (
  [DEP_Code] TEXT,
  [DEP_Name] TEXT,
  [DEP_Email] TEXT,
  [DEP_Aiders] INTEGER,
  [DEP_Marshalls] INTEGER,
  [DEP_Mon] INTEGER,
  [DEP_Tue] INTEGER,
  [DEP_Wed] INTEGER,
  [DEP_Thu] INTEGER,
  [DEP_Fri] INTEGER,
  [DEP_Sat] INTEGER,
  [DEP_Sun] INTEGER,
  [DEP_CMP_Code] TEXT,
  [DEP_Training_Budget] REAL,
  [DEP_Custom1] TEXT,
  [DEP_BudgetMinutes] INTEGER,
  [DEP_CustomDate1] TEXT,
  PRIMARY KEY ([DEP_Code])
);
CREATE TABLE [DigiTool_DLSchedule] (
  [DLS_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DLS_Desc] TEXT,
  [DLS_Active] TEXT,
  [DLS_Day] INTEGER,
  [DLS_Time] TEXT,
  [DLS_Updated] TEXT,
  [DLS_LastRan] TEXT
);
CREATE TABLE [DigiTool_DLSchedule_Detail] (
  [DLSD_DLS_ID] INTEGER,
  [DLSD_DIS_ID] INTEGER,
  PRIMARY KEY ([DLSD_DLS_ID], [DLSD_DIS_ID])
);
CREATE TABLE [DigiTool_Station] (
  [DIS_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DIS_Desc] TEXT,
  [DIS_Port] INTEGER,
  [DIS_TelephoneNumber] TEXT
);
CREATE TABLE [DigiTool_Wand] (
  [DIW_Code] TEXT,
  [DIW_EMP_ClockNumber] INTEGER,
  PRIMARY KEY ([DIW_Code], [DIW_EMP_ClockNumber])
);
CREATE TABLE [Disability] (
  [DIB_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DIB_Clock_No] INTEGER,
  [DIB_DateFrom] TEXT,
  [DIB_DateTo] TEXT,
  [DIB_Type] TEXT,
  [DIB_Detail] TEXT,
  [DIB_Code] INTEGER
);
CREATE TABLE [Disability List] (
  [DBL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DBL_Name] TEXT
);
CREATE TABLE [Discipline] (
  [DIS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DIS_Clock_No] INTEGER,
  [DIS_Date] TEXT,
  [DIS_Type] TEXT,
  [DIS_Reason] TEXT,
  [DIS_Result] TEXT,
  [DIS_Review] TEXT,
  [DIS_Result2] TEXT,
  [DIS_Code] INTEGER,
  [DIS_Given_By] TEXT,
  [DIS_Reviewed] TEXT,
  [DIS_AuditReviewedWho] TEXT,
  [DIS_AuditReviewedWhen] TEXT
);
CREATE TABLE [Discipline List] (
  [DIL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DIL_Name] TEXT
);
CREATE TABLE [Doctors Note] (
  [DON_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DON_Clock_No] INTEGER,
  [DON_Shift_Date] TEXT
);
CREATE TABLE [Documents] (
  [DOC_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DOC_Name] TEXT,
  [DOC_Info] TEXT,
  [DOC_Type] INTEGER
);
CREATE TABLE [Documents Returned] (
  [DOR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DOR_Clock_No] INTEGER,
  [DOR_Shift_Date] TEXT,
  [DOR_DOC_Code] INTEGER,
  [DOR_WKD_Code] TEXT
);
CREATE TABLE [DownloadTimes] (
  [dlt_id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [dlt_time] TEXT,
  [dlt_type] TEXT,
  [dlt_day] TEXT,
  [DLD_Group_Description] TEXT
);
CREATE TABLE [DownloadTimes_Detail] (
  [DLD_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DLT_FK_ID] INTEGER,
  [DLD_TER_Code] TEXT
);
CREATE TABLE [Education] (
  [EDU_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [EDU_Clock_No] INTEGER,
  [EDU_DateFrom] TEXT,
  [EDU_DateTo] TEXT,
  [EDU_Type] TEXT,
  [EDU_Detail] TEXT
);
CREATE TABLE [Employee_BioData] (
  [EMB_ClockNumber] INTEGER,
  [EMB_Finger] INTEGER,
  [EMB_Template] TEXT,
  [EMB_EnrolledBy] TEXT,
  [EMB_IsEmergencyFinger] INTEGER,
  PRIMARY KEY ([EMB_ClockNumber], [EMB_Finger])
);
CREATE TABLE [Employee_Modules] (
  [ID_Employee_Modules] INTEGER PRIMARY KEY AUTOINCREMENT,
  [EMM_ClockNumber] INTEGER,
  [EMM_TimeAttendance] TEXT,
  [EMM_HumanResources] TEXT,
  [EMM_AccessControl] TEXT,
  [EMM_JobCosting] TEXT,
  [EMM_Scheduling] TEXT,
  [EMM_LastUpdated] TEXT,
  [EMM_UpdatedUser] TEXT
);
CREATE TABLE [Employee_Positions] (
  [EPO_Id] INTEGER,
  [EPO_EMP_ClockNumber] INTEGER,
  [EPO_SLO_Id] INTEGER,
  [EPO_Start_Date] TEXT,
  [EPO_Left_Date] TEXT,
  [EPO_Slot_SeqNo] INTEGER,
  PRIMARY KEY ([EPO_Id])
);
CREATE TABLE [Employee_Site_Status] (
  [ESS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ESS_Clock_No] INTEGER,
  [ESS_SIT_Code] TEXT,
  [ESS_SST_Code] TEXT,
  [ESS_Is_Clocked_In] TEXT
);
CREATE TABLE [EmployeeDeptSDeptDetails] (
  [EMP_CLOCKNUMBER] INTEGER,
  [EMP_CMP_Code] TEXT,
  [EMP_DEP_Code] TEXT,
  [EMP_SUB_DEP_Code] TEXT,
  [Employee] TEXT,
  [Department_Name] TEXT,
  [Sub_Department_Name] TEXT
);
CREATE TABLE [Employees] (
  [EMP_ClockNumber] INTEGER,
  [EMP_Payroll_No] TEXT,
  [EMP_Number] TEXT,
  [EMP_Badge_Id] TEXT,
  [EMP_Badge_Id2] TEXT,
  [EMP_Title] TEXT,
  [EMP_Forename] TEXT,
  [EMP_Surname] TEXT,
  [EMP_ROT_Code] TEXT,
  [EMP_Left_Date] TEXT,
  [EMP_CC_Code] TEXT,
  [EMP_CMP_Code] TEXT,
  [EMP_DEP_Code] TEXT,
  [EMP_SUB_DEP_Code] TEXT,
  [EMP_KnownAs] TEXT,
  [EMP_Forename2] TEXT,
  [EMP_Gender] TEXT,
  [EMP_Address1] TEXT,
  [EMP_Address2] TEXT,
  [EMP_Address3] TEXT,
  [EMP_Address4] TEXT,
  [EMP_Telephone] TEXT,
  [EMP_CC_Code1] TEXT,
  [EMP_ACT_Code] TEXT,
  [EMP_ACT_Code1] TEXT,
  [EMP_Clocked_In] TEXT,
  [EMP_Break] TEXT,
  [EMP_Pay_Select] TEXT,
  [EMP_Shift_Date] TEXT,
  [EMP_WKD_Code] TEXT,
  [EMP_Auto_Date] TEXT,
  [EMP_Auto_Time] TEXT,
  [EMP_KIN_Name] TEXT,
  [EMP_KIN_Telephone] TEXT,
  [EMP_DOC_Name] TEXT,
  [EMP_DOC_Telephone] TEXT,
  [EMP_Nat_Ins_No] TEXT,
  [EMP_Card_Issue_No] INTEGER,
  [EMP_Join_Date] TEXT,
  [EMP_Join_Date2] TEXT,
  [EMP_DOB] TEXT,
  [EMP_Hourly_Rate] REAL,
  [EMP_Premium_Rate] REAL,
  [EMP_Pay_Rate] REAL,
  [EMP_ACR_Record] INTEGER,
  [EMP_ACR_Id] INTEGER,
  [EMP_TEG_Code] TEXT,
  [EMP_Process] TEXT,
  [EMP_HOL_Entitled1] REAL,
  [EMP_HOL_Carried1] REAL,
  [EMP_HOL_Entitled2] REAL,
  [EMP_HOL_Carried2] REAL,
  [EMP_HOL_Entitled3] REAL,
  [EMP_HOL_Carried3] REAL,
  [EMP_HOL_Entitled4] REAL,
  [EMP_HOL_Carried4] REAL,
  [EMP_HOL_Entitled5] REAL,
  [EMP_HOL_Carried5] REAL,
  [EMP_SKP_Entitled] REAL,
  [EMP_ABP_Entitled] REAL,
  [EMP_Reason_Leave1] TEXT,
  [EMP_Reason_Leave2] TEXT,
  [EMP_Custom1] TEXT,
  [EMP_Custom2] TEXT,
  [EMP_Custom3] TEXT,
  [EMP_Custom4] TEXT,
  [EMP_Custom5] TEXT,
  [EMP_Custom6] TEXT,
  [EMP_Custom7] TEXT,
  [EMP_Custom8] TEXT,
  [EMP_Custom9] TEXT,
  [EMP_Custom10] TEXT,
  [EMP_Notes] TEXT,
  [EMP_ZON_Code] TEXT,
  [EMP_TER_Code] TEXT,
  [EMP_TER_Reader] TEXT,
  [EMP_Biometric_Finger] TEXT,
  [EMP_ZON_Date] TEXT,
  [EMP_ZON_Time] TEXT,
  [EMP_Supervisor_Level] INTEGER,
  [EMP_Date] TEXT,
  [EMP_Date2] TEXT,
  [EMP_Job_Type_Code] INTEGER,
  [EMP_Status_Code] INTEGER,
  [EMP_AutoClock_Date] TEXT,
  [EMP_AutoClock_Time] TEXT,
  [EMP_AutoSet_Date] TEXT,
  [EMP_AutoSet_Time] TEXT,
  [EMP_AutoClockWD] TEXT,
  [EMP_Scheduled1] REAL,
  [EMP_Scheduled2] REAL,
  [EMP_Scheduled3] REAL,
  [EMP_Adjustment1] REAL,
  [EMP_Adjustment2] REAL,
  [EMP_Adjustment3] REAL,
  [EMP_Current1] REAL,
  [EMP_Current2] REAL,
  [EMP_Current3] REAL,
  [EMP_Job_Id] INTEGER,
  [EMP_Flexitime] REAL,
  [EMP_Holiday] REAL,
  [EMP_Flexitime_Date] TEXT,
  [EMP_Flexitime_Time] TEXT,
  [EMP_Postcode] TEXT,
  [EMP_Mobile] TEXT,
  [EMP_GCustom1] TEXT,
  [EMP_GCustom2] TEXT,
  [EMP_GCustom3] TEXT,
  [EMP_GCustom4] TEXT,
  [EMP_GCustom5] TEXT,
  [EMP_GCustom6] TEXT,
  [EMP_Email] TEXT,
  [EMP_Email2] TEXT,
  [EMP_KAddress1] TEXT,
  [EMP_KAddress2] TEXT,
  [EMP_KAddress3] TEXT,
  [EMP_KAddress4] TEXT,
  [EMP_KPostcode] TEXT,
  [EMP_DAddress1] TEXT,
  [EMP_DAddress2] TEXT,
  [EMP_DAddress3] TEXT,
  [EMP_DAddress4] TEXT,
  [EMP_DPostCode] TEXT,
  [EMP_KMobile] TEXT,
  [EMP_KRelationship] TEXT,
  [EMP_DMobile] TEXT,
  [EMP_DSurgery] TEXT,
  [EMP_WTDOut] TEXT,
  [EMP_WTDOutDate] TEXT,
  [EMP_WTDIn] TEXT,
  [EMP_WTDInDate] TEXT,
  [EMP_REL_Id] INTEGER,
  [EMP_ETH_Id] INTEGER,
  [EMP_PCustom1] TEXT,
  [EMP_PCustom2] TEXT,
  [EMP_PCustom3] TEXT,
  [EMP_WPStatus] TEXT,
  [EMP_RClocking] TEXT,
  [EMP_Username] TEXT,
  [EMP_Password] TEXT,
  [EMP_Permit_No] TEXT,
  [EMP_Proposal_Date] TEXT,
  [EMP_CustomFile1] TEXT,
  [EMP_CustomFile2] TEXT,
  [EMP_CustomFile3] TEXT,
  [EMP_CustomFile4] TEXT,
  [EMP_CustomFile5] TEXT,
  [EMP_Payroll] TEXT,
  [EMP_SKP_Carried] REAL,
  [EMP_ABP_Carried] REAL,
  [EMP_SKT_Entitled] REAL,
  [EMP_SKT_Carried] REAL,
  [EMP_ABT_Entitled] REAL,
  [EMP_ABT_Carried] REAL,
  [EMP_CurrentJob] TEXT,
  [EMP_ExitInterview] TEXT,
  [EMP_CustomDoc1] TEXT,
  [EMP_CustomDoc2] TEXT,
  [EMP_CustomDoc3] TEXT,
  [EMP_CustomDoc4] TEXT,
  [EMP_CustomDoc5] TEXT,
  [EMP_Recruitment] INTEGER,
  [EMP_Agency] TEXT,
  [EMP_Advert] TEXT,
  [EMP_Offer] TEXT,
  [EMP_Contract] TEXT,
  [EMP_CareerDoc1] TEXT,
  [EMP_CareerDoc2] TEXT,
  [EMP_CareerDoc3] TEXT,
  [EMP_CareerDoc4] TEXT,
  [EMP_CareerDoc5] TEXT,
  [EMP_Threshhold] INTEGER,
  [EMP_PinNum] TEXT,
  [EMP_TA_TER_Code] TEXT,
  [EMP_TEM_Id] INTEGER,
  [EMP_LAN_Id] INTEGER,
  [EMP_DayWorker] INTEGER,
  [EMP_NightWorker] INTEGER,
  [EMP_WOP_Code] TEXT,
  [EMP_SUP_Id] INTEGER,
  [EMP_Is_Sup] TEXT,
  [EMP_TCU_Verification_Expiry_Date] TEXT,
  [EMP_Verification] TEXT,
  [EMP_Exit_Interview] TEXT,
  [EMP_ANOMALY_DATE] TEXT,
  [EMP_Due_On_Shift] TEXT,
  [EMP_SEQ_Id] INTEGER,
  [EMP_SEQ_Id1] INTEGER,
  [EMP_SKP_Entitled1] REAL,
  [EMP_SKP_Entitled2] REAL,
  [EMP_SKP_Entitled3] REAL,
  [EMP_SKP_Entitled4] REAL,
  [EMP_SKP_Entitled5] REAL,
  [EMP_SKP_Entitled6] REAL,
  [EMP_SKP_Entitled7] REAL,
  [EMP_SKP_Entitled8] REAL,
  [EMP_SKP_Entitled9] REAL,
  [EMP_SKP_Entitled10] REAL,
  [EMP_SKP_Carried1] REAL,
  [EMP_SKP_Carried2] REAL,
  [EMP_SKP_Carried3] REAL,
  [EMP_SKP_Carried4] REAL,
  [EMP_SKP_Carried5] REAL,
  [EMP_SKP_Carried6] REAL,
  [EMP_SKP_Carried7] REAL,
  [EMP_SKP_Carried8] REAL,
  [EMP_SKP_Carried9] REAL,
  [EMP_SKP_Carried10] REAL,
  [EMP_SKT_Entitled1] REAL,
  [EMP_SKT_Entitled2] REAL,
  [EMP_SKT_Entitled3] REAL,
  [EMP_SKT_Entitled4] REAL,
  [EMP_SKT_Entitled5] REAL,
  [EMP_SKT_Entitled6] REAL,
  [EMP_SKT_Entitled7] REAL,
  [EMP_SKT_Entitled8] REAL,
  [EMP_SKT_Entitled9] REAL,
  [EMP_SKT_Entitled10] REAL,
  [EMP_SKT_Carried1] REAL,
  [EMP_SKT_Carried2] REAL,
  [EMP_SKT_Carried3] REAL,
  [EMP_SKT_Carried4] REAL,
  [EMP_SKT_Carried5] REAL,
  [EMP_SKT_Carried6] REAL,
  [EMP_SKT_Carried7] REAL,
  [EMP_SKT_Carried8] REAL,
  [EMP_SKT_Carried9] REAL,
  [EMP_SKT_Carried10] REAL,
  [EMP_ABP_Entitled1] REAL,
  [EMP_ABP_Entitled2] REAL,
  [EMP_ABP_Entitled3] REAL,
  [EMP_ABP_Entitled4] REAL,
  [EMP_ABP_Entitled5] REAL,
  [EMP_ABP_Entitled6] REAL,
  [EMP_ABP_Entitled7] REAL,
  [EMP_ABP_Entitled8] REAL,
  [EMP_ABP_Entitled9] REAL,
  [EMP_ABP_Entitled10] REAL,
  [EMP_ABP_Carried1] REAL,
  [EMP_ABP_Carried2] REAL,
  [EMP_ABP_Carried3] REAL,
  [EMP_ABP_Carried4] REAL,
  [EMP_ABP_Carried5] REAL,
  [EMP_ABP_Carried6] REAL,
  [EMP_ABP_Carried7] REAL,
  [EMP_ABP_Carried8] REAL,
  [EMP_ABP_Carried9] REAL,
  [EMP_ABP_Carried10] REAL,
  [EMP_ABT_Entitled1] REAL,
  [EMP_ABT_Entitled2] REAL,
  [EMP_ABT_Entitled3] REAL,
  [EMP_ABT_Entitled4] REAL,
  [EMP_ABT_Entitled5] REAL,
  [EMP_ABT_Entitled6] REAL,
  [EMP_ABT_Entitled7] REAL,
  [EMP_ABT_Entitled8] REAL,
  [EMP_ABT_Entitled9] REAL,
  [EMP_ABT_Entitled10] REAL,
  [EMP_ABT_Carried1] REAL,
  [EMP_ABT_Carried2] REAL,
  [EMP_ABT_Carried3] REAL,
  [EMP_ABT_Carried4] REAL,
  [EMP_ABT_Carried5] REAL,
  [EMP_ABT_Carried6] REAL,
  [EMP_ABT_Carried7] REAL,
  [EMP_ABT_Carried8] REAL,
  [EMP_ABT_Carried9] REAL,
  [EMP_ABT_Carried10] REAL,
  [EMP_HOL_Flag] TEXT,
  [EMP_SKH_Entitled] REAL,
  [EMP_SKH_Carried] REAL,
  [EMP_HOL_Entitled6] REAL,
  [EMP_HOL_Entitled7] REAL,
  [EMP_HOL_Entitled8] REAL,
  [EMP_HOL_Entitled9] REAL,
  [EMP_HOL_Entitled10] REAL,
  [EMP_HOL_Carried6] REAL,
  [EMP_HOL_Carried7] REAL,
  [EMP_HOL_Carried8] REAL,
  [EMP_HOL_Carried9] REAL,
  [EMP_HOL_Carried10] REAL,
  [EMP_ABS_Flag] TEXT,
  [EMP_SCK_Flag] TEXT,
  [EMP_Enable_Job_Restart] INTEGER,
  [EMP_HolidayHours_Total] TEXT,
  [EMP_HolidayHours_AM] TEXT,
  [EMP_HolidayHours_PM] TEXT,
  [EMP_RawBadgeID] TEXT,
  [EMP_RawBadgeInUse] TEXT,
  [EMP_Trainer] TEXT,
  [EMP_ITS_Leaver] TEXT,
  [EMP_HCustom1] TEXT,
  [EMP_HCustom2] TEXT,
  [EMP_HCustom3] TEXT,
  [EMP_HCustom4] TEXT,
  [EMP_HCustom5] TEXT,
  [EMP_HCustom6] TEXT,
  [EMP_HCustom7] TEXT,
  [EMP_HCustom8] TEXT,
  [EMP_HCustom9] TEXT,
  [EMP_HCustom10] TEXT,
  [EMP_HCustom11] TEXT,
  [EMP_HCustom12] TEXT,
  [EMP_HCustom13] TEXT,
  [EMP_HCustom14] TEXT,
  [EMP_HCustom15] TEXT,
  [EMP_Contract_Code] TEXT,
  [EMP_Custom11] TEXT,
  [EMP_Custom12] TEXT,
  [EMP_Custom13] TEXT,
  [EMP_Custom14] TEXT,
  [EMP_Custom15] TEXT,
  [EMP_Custom16] TEXT,
  [EMP_Custom17] TEXT,
  [EMP_Custom18] TEXT,
  [EMP_Custom19] TEXT,
  [EMP_Custom20] TEXT,
  [EMP_CustomDate1] TEXT,
  [EMP_CustomDate2] TEXT,
  [EMP_CustomDate3] TEXT,
  [EMP_CustomDate4] TEXT,
  [EMP_CustomDate5] TEXT,
  [EMP_CustomFile6] TEXT,
  [EMP_CustomFile7] TEXT,
  [EMP_CustomFile8] TEXT,
  [EMP_CustomFile9] TEXT,
  [EMP_CustomFile10] TEXT,
  [EMP_SS_Employee] TEXT,
  [EMP_SS_DirectoryIdentifier] TEXT,
  [EMP_SS_Synced] TEXT,
  [EMP_IgnoreRounding] TEXT,
  [EMP_SS_RuleSet] INTEGER,
  [EMP_SS_PasswordReset] TEXT,
  [EMP_SS_EmailChange] TEXT,
  [EMP_SS_LoggedIn] TEXT,
  [EMP_SS_SetPassword] TEXT,
  [EMP_EMT_Id] INTEGER,
  [EMP_TempBadgeEx_Date] TEXT,
  [EMP_SS_PermissionSet] INTEGER,
  [EMP_ACP_Code] TEXT,
  [EMP_CardSet] INTEGER,
  [EMP_CardSet2] INTEGER,
  [EMP_CardSetRawBadge] INTEGER,
  PRIMARY KEY ([EMP_ClockNumber])
);
CREATE TABLE [Employees Flexi] (
  [ClockNumber] INTEGER,
  [ROT_Flexi_Min] INTEGER,
  [ROT_Flexi_Max] INTEGER,
  PRIMARY KEY ([ClockNumber])
);
CREATE TABLE [EmployeeShifts] (
  [Source] TEXT,
  [ClockNo] INTEGER,
  [ShiftDate] TEXT,
  [Rota_Code] TEXT,
  [Shift_Code] TEXT,
  [Shift_Name] TEXT,
  [Contracted_Minutes] INTEGER,
  [Shift_SeqNo] INTEGER,
  [Shift_StartTime] TEXT,
  [Shift_FinishTime] TEXT,
  [Extended_StartMins] INTEGER,
  [Extended_FinishMins] INTEGER,
  [Shift_WasWorked] TEXT,
  [Shift_Minutes] INTEGER,
  [Shift_WasRescheduled] TEXT,
  [Shift_Tolerance_Before] TEXT,
  [Shift_Tolerance_After] TEXT,
  [Shift_OT_Group_Code] TEXT,
  [Day_OT_Group_Code] TEXT,
  [Day_Assignment_Type] TEXT,
  [Shift_WasClocked] TEXT,
  [Predefined_Slot_Id] INTEGER,
  [Schedule_Position_Id] INTEGER,
  [Shift_Date_Rota_Count] INTEGER,
  [Site_Code] TEXT,
  [Site_Name] TEXT
);
CREATE TABLE [Employment_Type] (
  [EMT_Id] INTEGER,
  [EMT_Description] TEXT,
  PRIMARY KEY ([EMT_Id])
);
CREATE TABLE [Ethnic] (
  [ETH_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ETH_Description] TEXT,
  [ETH_Code] TEXT
);
CREATE TABLE [Exception Types] (
  [EXT_Code] TEXT,
  [EXT_Name] TEXT,
  [EXT_Email] TEXT,
  [EXT_Authorise] TEXT,
  [EXT_Raise] TEXT,
  [EXT_Critical] TEXT,
  PRIMARY KEY ([EXT_Code])
);
CREATE TABLE [EXCEPTIONAL ITEMS TYPES] (
  [EXI_Code] INTEGER,
  [EXI_Name] TEXT,
  [EXI_MoneyDefault] REAL,
  [EXI_Custom1] TEXT,
  [EXI_Custom2] TEXT,
  [EXI_Custom3] TEXT,
  [EXI_Custom4] TEXT,
  [EXI_Custom5] TEXT,
  [EXI_Colour] TEXT,
  [EXI_Locked] TEXT,
  [EXI_Apportion] INTEGER,
  [EXI_Include_In_Total] INTEGER,
  PRIMARY KEY ([EXI_Code])
);
CREATE TABLE [EXCEPTIONAL RECORDS] (
  [EXR_ID] INTEGER,
  [EXR_Clock_No] INTEGER,
  [EXR_EXI_Code] INTEGER,
  [EXR_Money] REAL,
  [EXR_Mins] REAL,
  [EXR_Count] REAL,
  [EXR_Date] TEXT,
  [EXR_Include_In_Total] INTEGER,
  [EXR_Is_IHours] INTEGER,
  [EXR_Is_Locked] INTEGER,
  [EXR_Is_Authorised1] TEXT,
  [EXR_Is_Authorised2] TEXT,
  [EXR_Custom1] TEXT,
  [EXR_CC_Code] TEXT,
  [EXR_GeoID] INTEGER,
  [EXR_WKD_Code] TEXT,
  PRIMARY KEY ([EXR_ID])
);
CREATE TABLE [Exceptional_Item_Groups] (
  [EIG_ID] INTEGER,
  [EIG_Name] TEXT,
  [EIG_Custom1] TEXT,
  [EIG_Custom2] TEXT,
  [EIG_Custom3] TEXT,
  [EIG_Custom4] TEXT,
  [EIG_Custom5] TEXT,
  PRIMARY KEY ([EIG_ID])
);
CREATE TABLE [Exceptions] (
  [EXC_Code] INTEGER,
  [EXC_EXT_Code] TEXT,
  [EXC_Clock_No] INTEGER,
  [EXC_Terminal] TEXT,
  [EXC_Raise] TEXT,
  [EXC_Critical] TEXT,
  [EXC_Id] TEXT,
  [EXC_Date] TEXT,
  [EXC_Time] TEXT,
  [EXC_Detail] TEXT,
  [EXC_Shift_Date] TEXT,
  [EXC_WKD_Code] TEXT,
  PRIMARY KEY ([EXC_Code])
);
CREATE TABLE [Fatigue_Management] (
  [Fat_PRunsheet_Code] TEXT,
  [Fat_Hours_Worked] REAL,
  [Fat_Rest_Breaks] REAL,
  [Fat_Sleep_In_Hour] REAL,
  [Fat_Sleep_In_Travel] REAL,
  [Fat_Rest_Hours] REAL,
  PRIMARY KEY ([Fat_PRunsheet_Code])
);
CREATE TABLE [Fatigue_Management_Info] (
  [FMI_PSE_ID] INTEGER,
  [FMI_SEQ_ID] INTEGER,
  [FMI_FLA_Minutes] REAL,
  [FMI_DescentLength] REAL,
  [FMI_DescentAltitude] REAL,
  [FMI_DepartureAirport] TEXT,
  [FMI_ArrivalAirport] TEXT,
  [FMI_DutyTypeCode] TEXT,
  [FMI_DutyTypeDescription] TEXT,
  [FMI_SectorCode] TEXT,
  [FMI_SectorDescription] TEXT,
  PRIMARY KEY ([FMI_PSE_ID], [FMI_SEQ_ID])
);
CREATE TABLE [Fc_Tasks] (
  [FCT_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [FCT_EMP_ClockNo] INTEGER,
  [FCT_Status] TEXT,
  [FCT_DateTimeUpdated] TEXT,
  [FCT_Person_Type] TEXT,
  [FCT_Badge_ID] TEXT,
  [FCT_ACS_Code] TEXT,
  [FCT_Task_Type] TEXT,
  [FCT_TEG_Code] TEXT
);
CREATE TABLE [FireGroup_Def] (
  [FGD_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [FGD_Name] TEXT,
  [FGD_Trigger_Active] TEXT,
  [FGD_Trigger_Date] TEXT,
  [FGD_Last_Action] TEXT,
  [FGD_Type] TEXT
);
CREATE TABLE [FireGroup_Members] (
  [FGM_FGD_Id] INTEGER,
  [FGM_TER_Key] INTEGER,
  [FGM_Trigger_Doors] TEXT,
  [FGM_Trigger_Reports] TEXT,
  PRIMARY KEY ([FGM_FGD_Id], [FGM_TER_Key])
);
CREATE TABLE [FireGroup_Reports] (
  [FGR_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [FGR_FGD_Id] INTEGER,
  [FGR_SRP_Id] INTEGER,
  [FGR_Output_Type] TEXT,
  [FGR_Output_Format] TEXT,
  [FGR_Output_Address] TEXT,
  [FGR_Output_Email] TEXT
);
CREATE TABLE [FireGroup_ScheduledReports] (
  [FGSR_Id] INTEGER,
  [FGSR_FGD_Id] INTEGER,
  [FGSR_SCD_Id] INTEGER,
  PRIMARY KEY ([FGSR_Id])
);
CREATE TABLE [Flexitime] (
  [FLX_Id] INTEGER,
  [FLX_Clock_No] INTEGER,
  [FLX_Period_From] TEXT,
  [FLX_Period_To] TEXT,
  [FLX_Contracted] INTEGER,
  [FLX_Manual] INTEGER,
  [FLX_Min] INTEGER,
  [FLX_Max] INTEGER,
  [FLX_Carried] INTEGER,
  [FLX_Current] INTEGER,
  PRIMARY KEY ([FLX_Id])
);
CREATE TABLE [FMS_Services] (
  [FSM_Task_ID] INTEGER,
  [FSM_Service] TEXT,
  [FSM_Status] TEXT,
  [FSM_Version] TEXT,
  [FSM_DateSet] TEXT,
  PRIMARY KEY ([FSM_Task_ID])
);
CREATE TABLE [FMS_Tasks] (
  [FMS_Task_ID] INTEGER,
  [FMS_Target] TEXT,
  [FMS_Task] TEXT,
  [FMS_TER_Key] INTEGER,
  [FMS_Data] TEXT,
  [FMS_Status] TEXT,
  [FMS_DateSet] TEXT,
  [FMS_Outcome] TEXT,
  [FMS_USR_Name] TEXT,
  [FMS_Source] TEXT,
  PRIMARY KEY ([FMS_Task_ID])
);
CREATE TABLE [GeoLocation] (
  [GEO_ID] INTEGER,
  [GEO_TxnType] TEXT,
  [GEO_Latitude] REAL,
  [GEO_Longitude] REAL
);
CREATE TABLE [Group Cover] (
  [GPC_Id] INTEGER,
  [GPC_Name] TEXT,
  [GPC_Level] TEXT,
  [GPC_Level_Code] TEXT,
  [GPC_Type] TEXT,
  [GPC_DateFrom] TEXT,
  [GPC_DateTo] TEXT,
  [GPC_Day1] INTEGER,
  [GPC_Day2] INTEGER,
  [GPC_Day3] INTEGER,
  [GPC_Day4] INTEGER,
  [GPC_Day5] INTEGER,
  [GPC_Day6] INTEGER,
  [GPC_Day7] INTEGER,
  [GPC_AllowRequest] TEXT,
  [GPC_AllowSwap] TEXT,
  [GPC_Send_Swap_Request_Emails] TEXT
);
CREATE TABLE [Group Cover Working Days] (
  [GCW_GPC_Id] INTEGER,
  [GCW_Code] TEXT
);
CREATE TABLE [Higher Education] (
  [HIG_Id] INTEGER,
  [HIG_Clock_no] INTEGER,
  [HIG_DateFrom] TEXT,
  [HIG_DateTo] TEXT,
  [HIG_Type] TEXT,
  [HIG_Detail] TEXT,
  PRIMARY KEY ([HIG_Id])
);
CREATE TABLE [Holiday Types] (
  [HLT_Code] INTEGER,
  [HLT_Name] TEXT,
  [HLT_Colour] TEXT,
  [HLT_Paid] TEXT,
  [HLT_Negative] TEXT,
  [HLT_Entitled] REAL,
  [HLT_Mins] INTEGER,
  [HLT_Shift_Mins] TEXT,
  [HLT_POAFWTR] TEXT,
  [HLT_Custom1] TEXT,
  [HLT_Custom2] TEXT,
  [HLT_Custom3] TEXT,
  [HLT_Custom4] TEXT,
  [HLT_Custom5] TEXT,
  [HLT_BradfordFactor] TEXT,
  [HLT_NoRSACoverRequired] INTEGER,
  [HLT_ICR] INTEGER,
  [HLT_Apportion] INTEGER,
  [HLT_TOIL] INTEGER,
  [HLT_SelfService] INTEGER,
  PRIMARY KEY ([HLT_Code])
);
CREATE TABLE [irmConfig] (
  [IRM_ItimeCompanyCode] TEXT,
  [IRM_ReslinkCompanyID] INTEGER,
  [IRM_Key] TEXT,
  [IRM_Value] TEXT,
  PRIMARY KEY ([IRM_ItimeCompanyCode], [IRM_ReslinkCompanyID], [IRM_Key])
);
CREATE TABLE [irmDataMap_Activities] (
  [ACT_Terminal_Code] INTEGER,
  [irmAction] INTEGER,
  [reslinkCompanyID] INTEGER,
  [reslinkTableType] TEXT,
  [reslinkTagID] TEXT,
  [reslinkLogin] TEXT,
  [reslinkPassword] TEXT,
  [reslinkInUse] INTEGER,
  PRIMARY KEY ([ACT_Terminal_Code])
);
CREATE TABLE [irmDataMap_Employees] (
  [EMP_ClockNumber] INTEGER,
  [irmAction] INTEGER,
  [reslinkCompanyID] INTEGER,
  [reslinkTableType] TEXT,
  [reslinkTagID] TEXT,
  [reslinkLogin] TEXT,
  [reslinkPassword] TEXT,
  PRIMARY KEY ([EMP_ClockNumber])
);
CREATE TABLE [isys_itime_RSA2_GetLatestStatusForSLRID] (
  [SRS_USR_Name] TEXT,
  [SSA_Description] TEXT
);
CREATE TABLE [Job History] (
  [JBH_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [JBH_Clock_No] INTEGER,
  [JBH_DateFrom] TEXT,
  [JBH_DateTo] TEXT,
  [JBH_Type] TEXT,
  [JBH_Detail] TEXT,
  [JBH_Detail2] TEXT,
  [JBH_Detail3] TEXT,
  [JBH_SDP_Code] TEXT,
  [JBH_CC_Code] TEXT,
  [JBH_JBT_Code] INTEGER
);
CREATE TABLE [JOB HISTORY TYPE] (
  [JBT_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [JBT_Name] TEXT
);
CREATE TABLE [Jobs] (
  [JOB_Name] TEXT,
  [JOB_Code] TEXT,
  [JOB_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [JOB_Percentage] REAL,
  [JOB_Status] TEXT,
  [JOB_RateType] TEXT,
  [JOB_Factor] INTEGER,
  [JOB_EffectiveFrom] TEXT,
  [JOB_CompletionDate] TEXT,
  [JOB_ArchiveDate] TEXT,
  [JOB_Custom1] TEXT,
  [JOB_Custom2] TEXT,
  [JOB_Custom3] TEXT,
  [JOB_Custom4] TEXT,
  [JOB_Custom5] TEXT,
  [JOB_Custom6] TEXT,
  [JOB_Custom7] TEXT,
  [JOB_Custom8] TEXT,
  [JOB_Custom9] TEXT,
  [JOB_Custom10] TEXT
);
CREATE TABLE [Labels] (
  [LAB_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LAB_Type] TEXT,
  [LAB_Caption] TEXT
);
CREATE TABLE [Language] (
  [LAN_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LAN_Description] TEXT,
  [LAN_Custom1] TEXT,
  [LAN_Custom2] TEXT,
  [LAN_Custom3] TEXT,
  [LAN_Custom4] TEXT,
  [LAN_Custom5] TEXT,
  [LAN_Custom6] TEXT,
  [LAN_Custom7] TEXT,
  [LAN_Custom8] TEXT,
  [LAN_Custom9] TEXT,
  [LAN_Custom10] TEXT
);
CREATE TABLE [Link_CMP2ABP] (
  [LC2ABP_CMP_Code] TEXT,
  [LC2ABP_ABP_Code] INTEGER,
  PRIMARY KEY ([LC2ABP_CMP_Code], [LC2ABP_ABP_Code])
);
CREATE TABLE [Link_CMP2ABT] (
  [LC2ABT_CMP_Code] TEXT,
  [LC2ABT_ABT_Code] INTEGER,
  PRIMARY KEY ([LC2ABT_CMP_Code], [LC2ABT_ABT_Code])
);
CREATE TABLE [Link_CMP2ACT] (
  [LC2ACT_CMP_Code] TEXT,
  [LC2ACT_ACT_ID] INTEGER,
  PRIMARY KEY ([LC2ACT_CMP_Code], [LC2ACT_ACT_ID])
);
CREATE TABLE [Link_CMP2AGL] (
  [LC2AGL_CMP_Code] TEXT,
  [LC2AGL_AGL_Code] INTEGER,
  PRIMARY KEY ([LC2AGL_CMP_Code], [LC2AGL_AGL_Code])
);
CREATE TABLE [Link_CMP2APL] (
  [LC2APL_CMP_Code] TEXT,
  [LC2APL_APL_Code] INTEGER,
  PRIMARY KEY ([LC2APL_CMP_Code], [LC2APL_APL_Code])
);
CREATE TABLE [Link_CMP2CC] (
  [LC2CC_CMP_Code] TEXT,
  [LC2CC_CC_Code] TEXT,
  PRIMARY KEY ([LC2CC_CMP_Code], [LC2CC_CC_Code])
);
CREATE TABLE [Link_CMP2CGR] (
  [LC2CGR_CMP_Code] TEXT,
  [LC2CGR_CGR_ID] INTEGER,
  PRIMARY KEY ([LC2CGR_CMP_Code], [LC2CGR_CGR_ID])
);
CREATE TABLE [Link_CMP2CNL] (
  [LC2CNL_CMP_Code] TEXT,
  [LC2CNL_CNL_Code] INTEGER,
  PRIMARY KEY ([LC2CNL_CMP_Code], [LC2CNL_CNL_Code])
);
CREATE TABLE [Link_CMP2CNT] (
  [LC2CNT_CMP_Code] TEXT,
  [LC2CNT_CNT_Id] INTEGER,
  PRIMARY KEY ([LC2CNT_CMP_Code], [LC2CNT_CNT_Id])
);
CREATE TABLE [Link_CMP2DBL] (
  [LC2DBL_CMP_Code] TEXT,
  [LC2DBL_DBL_Code] INTEGER,
  PRIMARY KEY ([LC2DBL_CMP_Code], [LC2DBL_DBL_Code])
);
CREATE TABLE [Link_CMP2DIL] (
  [LC2DIL_CMP_Code] TEXT,
  [LC2DIL_DIL_Code] INTEGER,
  PRIMARY KEY ([LC2DIL_CMP_Code], [LC2DIL_DIL_Code])
);
CREATE TABLE [Link_CMP2DOC] (
  [LC2DOC_CMP_Code] TEXT,
  [LC2DOC_DOC_Code] INTEGER,
  PRIMARY KEY ([LC2DOC_CMP_Code], [LC2DOC_DOC_Code])
);
CREATE TABLE [Link_CMP2EMT] (
  [LC2EMT_CMP_Code] TEXT,
  [LC2EMT_EMT_Id] INTEGER,
  PRIMARY KEY ([LC2EMT_CMP_Code], [LC2EMT_EMT_Id])
);
CREATE TABLE [Link_CMP2ETH] (
  [LC2ETH_CMP_Code] TEXT,
  [LC2ETH_ETH_Code] INTEGER,
  PRIMARY KEY ([LC2ETH_CMP_Code], [LC2ETH_ETH_Code])
);
CREATE TABLE [Link_CMP2EXI] (
  [LC2EXI_CMP_Code] TEXT,
  [LC2EXI_EXI_Code] INTEGER,
  PRIMARY KEY ([LC2EXI_CMP_Code], [LC2EXI_EXI_Code])
);
CREATE TABLE [Link_CMP2EXT] (
  [LC2EXT_CMP_Code] TEXT,
  [LC2EXT_EXT_Code] TEXT,
  [LC2EXT_EXT_Email] TEXT,
  [LC2EXT_EXT_Authorise] TEXT,
  [LC2EXT_EXT_Raise] TEXT,
  [LC2EXT_EXT_Critical] TEXT,
  [LC2EXT_Ami_Untick] TEXT,
  [LC2EXT_EmailType] INTEGER,
  PRIMARY KEY ([LC2EXT_CMP_Code], [LC2EXT_EXT_Code])
);
CREATE TABLE [Link_CMP2HLT] (
  [LC2HLT_CMP_Code] TEXT,
  [LC2HLT_HLT_Code] INTEGER,
  PRIMARY KEY ([LC2HLT_CMP_Code], [LC2HLT_HLT_Code])
);
CREATE TABLE [Link_CMP2JBT] (
  [LC2JBT_CMP_Code] TEXT,
  [LC2JBT_JBT_Code] INTEGER,
  PRIMARY KEY ([LC2JBT_CMP_Code], [LC2JBT_JBT_Code])
);
CREATE TABLE [Link_CMP2JOB] (
  [LC2JOB_CMP_Code] TEXT,
  [LC2JOB_JOB_ID] INTEGER,
  PRIMARY KEY ([LC2JOB_CMP_Code], [LC2JOB_JOB_ID])
);
CREATE TABLE [Link_CMP2LAN] (
  [LC2LAN_CMP_Code] TEXT,
  [LC2LAN_LAN_Code] INTEGER,
  PRIMARY KEY ([LC2LAN_CMP_Code], [LC2LAN_LAN_Code])
);
CREATE TABLE [Link_CMP2LOOK] (
  [LC2LK_CMP_Code] TEXT,
  [LC2LK_Look_Code] INTEGER,
  PRIMARY KEY ([LC2LK_CMP_Code], [LC2LK_Look_Code])
);
CREATE TABLE [Link_CMP2MED] (
  [LC2MED_CMP_Code] TEXT,
  [LC2MED_MED_Code] INTEGER,
  PRIMARY KEY ([LC2MED_CMP_Code], [LC2MED_MED_Code])
);
CREATE TABLE [Link_CMP2OGD] (
  [LC2O_CMP_Code] TEXT,
  [LC2O_OGD_Code] TEXT,
  PRIMARY KEY ([LC2O_CMP_Code], [LC2O_OGD_Code])
);
CREATE TABLE [Link_CMP2OGS] (
  [LC2O_CMP_Code] TEXT,
  [LC2O_OGS_Code] TEXT,
  PRIMARY KEY ([LC2O_CMP_Code], [LC2O_OGS_Code])
);
CREATE TABLE [Link_CMP2OGW] (
  [LC2O_CMP_Code] TEXT,
  [LC2O_OGW_Code] TEXT,
  PRIMARY KEY ([LC2O_CMP_Code], [LC2O_OGW_Code])
);
CREATE TABLE [Link_CMP2OVC] (
  [LC2OVC_CMP_Code] TEXT,
  [LC2OVC_OVC_Code] TEXT,
  PRIMARY KEY ([LC2OVC_CMP_Code], [LC2OVC_OVC_Code])
);
CREATE TABLE [Link_CMP2RAL] (
  [LC2RAL_CMP_Code] TEXT,
  [LC2RAL_RAL_Code] INTEGER,
  PRIMARY KEY ([LC2RAL_CMP_Code], [LC2RAL_RAL_Code])
);
CREATE TABLE [Link_CMP2REL] (
  [LC2REL_CMP_Code] TEXT,
  [LC2REL_REL_Code] INTEGER,
  PRIMARY KEY ([LC2REL_CMP_Code], [LC2REL_REL_Code])
);
CREATE TABLE [Link_CMP2ROT] (
  [LC2R_CMP_Code] TEXT,
  [LC2R_ROT_Code] TEXT,
  PRIMARY KEY ([LC2R_CMP_Code], [LC2R_ROT_Code])
);
CREATE TABLE [Link_CMP2SAL] (
  [LC2SAL_CMP_Code] TEXT,
  [LC2SAL_SAL_Code] INTEGER,
  PRIMARY KEY ([LC2SAL_CMP_Code], [LC2SAL_SAL_Code])
);
CREATE TABLE [Link_CMP2SCH] (
  [LC2SCH_CMP_Code] TEXT,
  [LC2SCH_SCH_Code] TEXT,
  PRIMARY KEY ([LC2SCH_CMP_Code], [LC2SCH_SCH_Code])
);
CREATE TABLE [Link_CMP2SKL] (
  [LC2SKL_CMP_Code] TEXT,
  [LC2SKL_SKL_Code] INTEGER,
  PRIMARY KEY ([LC2SKL_CMP_Code], [LC2SKL_SKL_Code])
);
CREATE TABLE [Link_CMP2SKP] (
  [LC2SKP_CMP_Code] TEXT,
  [LC2SKP_SKP_Code] INTEGER,
  PRIMARY KEY ([LC2SKP_CMP_Code], [LC2SKP_SKP_Code])
);
CREATE TABLE [Link_CMP2SKT] (
  [LC2SKT_CMP_Code] TEXT,
  [LC2SKT_SKT_Code] INTEGER,
  PRIMARY KEY ([LC2SKT_CMP_Code], [LC2SKT_SKT_Code])
);
CREATE TABLE [Link_CMP2TEM] (
  [LC2TEM_CMP_Code] TEXT,
  [LC2TEM_TEM_ID] INTEGER,
  PRIMARY KEY ([LC2TEM_CMP_Code], [LC2TEM_TEM_ID])
);
CREATE TABLE [Link_CMP2TRL] (
  [LC2TRL_CMP_Code] TEXT,
  [LC2TRL_TRL_Code] INTEGER,
  PRIMARY KEY ([LC2TRL_CMP_Code], [LC2TRL_TRL_Code])
);
CREATE TABLE [Link_CMP2WOP] (
  [LC2WOP_CMP_Code] TEXT,
  [LC2WOP_WOP_Code] TEXT,
  PRIMARY KEY ([LC2WOP_CMP_Code], [LC2WOP_WOP_Code])
);
CREATE TABLE [Link_CMP2WPD] (
  [LC2WPD_CMP_Code] TEXT,
  [LC2WPD_WPD_Code] TEXT,
  PRIMARY KEY ([LC2WPD_CMP_Code], [LC2WPD_WPD_Code])
);
CREATE TABLE [Link_CMP2ZON] (
  [LC2ZON_CMP_Code] TEXT,
  [LC2ZON_ZON_Code] TEXT,
  PRIMARY KEY ([LC2ZON_CMP_Code], [LC2ZON_ZON_Code])
);
CREATE TABLE [Link_EIG2EXI] (
  [LEG2EI_EIG_ID] INTEGER,
  [LEG2EI_EXI_Code] INTEGER,
  PRIMARY KEY ([LEG2EI_EIG_ID], [LEG2EI_EXI_Code])
);
CREATE TABLE [Link_EMP2CC] (
  [EMP_ClockNumber] INTEGER,
  [CC_Code] TEXT,
  [ELC_Start_Date] TEXT,
  [ELC_TUPE_Date] TEXT,
  [ELC_Hourly_Rate] REAL,
  [ELC_Contract_Hours] REAL,
  [ELC_Contract_Days] REAL,
  [ELC_Average_Hours] REAL,
  [ELC_Job_Code] TEXT,
  [ELC_Hol_Entitled] REAL,
  [ELC_Hol_Taken] REAL,
  [ELC_Leave_Date] TEXT,
  [ELC_Reason_Leave] TEXT,
  [ELC_Custom1] TEXT,
  [ELC_Custom2] TEXT,
  [ELC_Custom3] TEXT,
  [ELC_Custom4] TEXT,
  [ELC_Custom5] TEXT,
  PRIMARY KEY ([EMP_ClockNumber], [CC_Code])
);
CREATE TABLE [Link_EMP2EMP] (
  [LEMP_EMP_ClockNumber] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LEMP_EMP_ID] INTEGER
);
CREATE TABLE [Link_EMP2FUNC] (
  [EMP_ClockNumber] INTEGER,
  [FUN_Type] TEXT
);
CREATE TABLE [Link_Grouped_Exceptions] (
  [LGE_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LGE_Link_Id] TEXT,
  [LGE_EXC_Code] INTEGER
);
CREATE TABLE [Link_ORG2CGR] (
  [LO2C_ORG_ID] INTEGER,
  [LO2C_CGR_ID] INTEGER,
  PRIMARY KEY ([LO2C_ORG_ID], [LO2C_CGR_ID])
);
CREATE TABLE [Link_Site_Activities] (
  [LSAC_SIT_Code] TEXT,
  [LSAC_ACT_Code] TEXT,
  PRIMARY KEY ([LSAC_SIT_Code], [LSAC_ACT_Code])
);
CREATE TABLE [Link_Site_Cost_Centres] (
  [LSCC_SIT_Code] TEXT,
  [LSCC_CC_Code] TEXT,
  PRIMARY KEY ([LSCC_SIT_Code], [LSCC_CC_Code])
);
CREATE TABLE [Link_Site_Groups] (
  [LSGR_SGR_Code] TEXT,
  [LSGR_SIT_Code] TEXT,
  PRIMARY KEY ([LSGR_SGR_Code], [LSGR_SIT_Code])
);
CREATE TABLE [Link_Site_Structure] (
  [LSST_SIT_Code] TEXT,
  [LSST_CMP_Code] TEXT,
  [LSST_DEP_Code] TEXT,
  [LSST_SDP_Code] TEXT,
  PRIMARY KEY ([LSST_SIT_Code])
);
CREATE TABLE [Link_SS2HLT] (
  [LS2HLT_SSR_Id] INTEGER,
  [LS2HLT_HLT_Code] INTEGER,
  PRIMARY KEY ([LS2HLT_SSR_Id], [LS2HLT_HLT_Code])
);
CREATE TABLE [Link_STR_Supersession] (
  [LST_STR_Code] INTEGER,
  [LST_Supersede_Code] INTEGER,
  [Ticked] INTEGER,
  PRIMARY KEY ([LST_STR_Code], [LST_Supersede_Code])
);
CREATE TABLE [Link_TEG2TER] (
  [LT2T_TEG_Code] TEXT,
  [LT2T_TER_Code] TEXT,
  PRIMARY KEY ([LT2T_TEG_Code], [LT2T_TER_Code])
);
CREATE TABLE [Lookups] (
  [Look_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LOOK_Type] TEXT,
  [LOOK_Number] INTEGER,
  [LOOK_Value] TEXT
);
CREATE TABLE [Medical Disability List] (
  [MDL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MDL_MED_Code] INTEGER,
  [MDL_DBL_Code] INTEGER
);
CREATE TABLE [Medicals] (
  [MED_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MED_Name] TEXT
);
CREATE TABLE [MobileNumbers] (
  [MOB_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MOB_TER_Code] TEXT,
  [MOB_Number] TEXT
);
CREATE TABLE [Movement] (
  [MOV_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MOV_TER_Code] TEXT,
  [MOV_Clock_No] INTEGER,
  [MOV_Badge_Id] TEXT,
  [MOV_Reader] TEXT,
  [MOV_Status] TEXT,
  [MOV_ZON_Code] TEXT,
  [MOV_Date] TEXT,
  [MOV_Time] TEXT,
  [MOV_PDA_Serial] TEXT,
  [MOV_MVR_Code] TEXT,
  [MOV_Logged_Date] TEXT,
  [MOV_Logged_Time] TEXT
);
CREATE TABLE [Movement Contractors] (
  [MVC_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MVC_TER_Code] TEXT,
  [MVC_Clock_No] INTEGER,
  [MVC_Badge_Id] TEXT,
  [MVC_Reader] TEXT,
  [MVC_Status] TEXT,
  [MVC_ZON_Code] TEXT,
  [MVC_Date] TEXT,
  [MVC_Time] TEXT,
  [MVC_MVR_Code] TEXT,
  [MVC_Logged_Date] TEXT,
  [MVC_Logged_Time] TEXT
);
CREATE TABLE [Movement Visitors] (
  [MVV_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MVV_TER_Code] TEXT,
  [MVV_Clock_No] INTEGER,
  [MVV_Badge_Id] TEXT,
  [MVV_Reader] TEXT,
  [MVV_Status] TEXT,
  [MVV_ZON_Code] TEXT,
  [MVV_Date] TEXT,
  [MVV_Time] TEXT,
  [MVV_MVR_Code] TEXT,
  [MVV_Logged_Date] TEXT,
  [MVV_Logged_Time] TEXT
);
CREATE TABLE [Movement_Reason] (
  [MVR_ID] INTEGER,
  [MVR_Code] TEXT,
  [MVR_Description] TEXT,
  PRIMARY KEY ([MVR_ID])
);
CREATE TABLE [Note_Type] (
  [NTY_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [NTY_Code] TEXT,
  [NTY_Description] TEXT
);
CREATE TABLE [Notes] (
  [NOT_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [NOT_Clock_No] INTEGER,
  [NOT_Date] TEXT,
  [NOT_Username] TEXT,
  [NOT_Detail] TEXT
);
CREATE TABLE [OIPT_BuildInterface_Errors] (
  [ExceptionType] TEXT,
  [Ex_Description] TEXT,
  [Ex_Value] TEXT
);
CREATE TABLE [Organisation] (
  [ORG_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ORG_Name] TEXT,
  [ORG_CustomDate1] TEXT
);
CREATE TABLE [Overtime Apportionment] (
  [OTA_OTD_Code] INTEGER,
  [OTA_Clock_No] INTEGER,
  [OTA_Shift_Date] TEXT,
  [OTA_Type] TEXT,
  [OTA_Type_Id] INTEGER,
  [OTA_Time] INTEGER,
  [OTA_TOIL_Type] TEXT,
  [OTA_TOIL_GridId] INTEGER,
  PRIMARY KEY ([OTA_OTD_Code], [OTA_Clock_No], [OTA_Shift_Date])
);
CREATE TABLE [Overtime Categories] (
  [OVC_Code] TEXT,
  [OVC_Name] TEXT,
  [OVC_Min_Hrs] INTEGER,
  [OVC_Rate] REAL,
  [OVC_Factor] INTEGER,
  [OVC_Custom1] TEXT,
  [OVC_Custom2] TEXT,
  [OVC_Custom3] TEXT,
  [OVC_Custom4] TEXT,
  [OVC_Custom5] TEXT,
  [OVC_Apportion] INTEGER,
  PRIMARY KEY ([OVC_Code])
);
CREATE TABLE [Overtime Daily] (
  [OTD_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [OTD_Clock_No] INTEGER,
  [OTD_Shift_Date] TEXT,
  [OTD_WKD_Code] TEXT,
  [OTD_ACT_Code] TEXT,
  [OTD_CC_Code] TEXT,
  [OTD_OVC_Code] TEXT,
  [OTD_Mins] INTEGER,
  [OTD_Hourly_Rate] REAL,
  [OTD_Factor] INTEGER,
  [OTD_Authorised] TEXT,
  [OTD_Invalid_Mins] INTEGER,
  [OTD_Valid_MIns] INTEGER,
  [OTD_Type] TEXT,
  [OTD_Id] TEXT,
  [OTD_Query] TEXT,
  [OTD_Start_Date] TEXT,
  [OTD_Start_Time] TEXT,
  [OTD_Finish_Date] TEXT,
  [OTD_Finish_Time] TEXT,
  [OTD_Authorised1] TEXT,
  [OTD_Is_ShiftZoned] TEXT
);
CREATE TABLE [Overtime Group Day] (
  [OGD_Code] TEXT,
  [OGD_Name] TEXT,
  [OGD_Contracted] TEXT,
  [OGD_Target_Hours] TEXT,
  [OGD_Fixed_H1] TEXT,
  [OGD_Fixed_C1] TEXT,
  [OGD_Fixed_A1] TEXT,
  [OGD_Fixed_H2] TEXT,
  [OGD_Fixed_C2] TEXT,
  [OGD_Fixed_A2] TEXT,
  [OGD_Fixed_H3] TEXT,
  [OGD_Fixed_C3] TEXT,
  [OGD_Fixed_A3] TEXT,
  [OGD_Fixed_H4] TEXT,
  [OGD_Fixed_C4] TEXT,
  [OGD_Fixed_A4] TEXT,
  [OGD_Fixed_H5] TEXT,
  [OGD_Fixed_C5] TEXT,
  [OGD_Fixed_A5] TEXT,
  [OGD_Zoned_S1] TEXT,
  [OGD_Zoned_F1] TEXT,
  [OGD_Zoned_C1] TEXT,
  [OGD_Zoned_A1] TEXT,
  [OGD_Zoned_S2] TEXT,
  [OGD_Zoned_F2] TEXT,
  [OGD_Zoned_C2] TEXT,
  [OGD_Zoned_A2] TEXT,
  [OGD_Zoned_S3] TEXT,
  [OGD_Zoned_F3] TEXT,
  [OGD_Zoned_C3] TEXT,
  [OGD_Zoned_A3] TEXT,
  [OGD_Zoned_S4] TEXT,
  [OGD_Zoned_F4] TEXT,
  [OGD_Zoned_C4] TEXT,
  [OGD_Zoned_A4] TEXT,
  [OGD_Zoned_S5] TEXT,
  [OGD_Zoned_F5] TEXT,
  [OGD_Zoned_C5] TEXT,
  [OGD_Zoned_A5] TEXT,
  [OGD_Fixed1_A1] TEXT,
  [OGD_Fixed1_A2] TEXT,
  [OGD_Fixed1_A3] TEXT,
  [OGD_Fixed1_A4] TEXT,
  [OGD_Fixed1_A5] TEXT,
  [OGD_Zoned1_A1] TEXT,
  [OGD_Zoned1_A2] TEXT,
  [OGD_Zoned1_A3] TEXT,
  [OGD_Zoned1_A4] TEXT,
  [OGD_Zoned1_A5] TEXT,
  [OGD_OTTimedTarget] TEXT,
  PRIMARY KEY ([OGD_Code])
);
CREATE TABLE [Overtime Group Week] (
  [OGW_Code] TEXT,
  [OGW_Name] TEXT,
  [OGW_Week_End] TEXT,
  [OGW_Week_Time] TEXT,
  [OGW_Contracted] TEXT,
  [OGW_Target_Hours] INTEGER,
  [OGW_Period] TEXT,
  [OGW_Weekly_H1] INTEGER,
  [OGW_Weekly_C1] TEXT,
  [OGW_Weekly_A1] TEXT,
  [OGW_Weekly_H2] INTEGER,
  [OGW_Weekly_C2] TEXT,
  [OGW_Weekly_A2] TEXT,
  [OGW_Weekly_H3] INTEGER,
  [OGW_Weekly_C3] TEXT,
  [OGW_Weekly_A3] TEXT,
  [OGW_Weekly_H4] INTEGER,
  [OGW_Weekly_C4] TEXT,
  [OGW_Weekly_A4] TEXT,
  [OGW_Weekly_H5] INTEGER,
  [OGW_Weekly_C5] TEXT,
  [OGW_Weekly_A5] TEXT,
  [OGW_Weekly1_A1] TEXT,
  [OGW_Weekly1_A2] TEXT,
  [OGW_Weekly1_A3] TEXT,
  [OGW_Weekly1_A4] TEXT,
  [OGW_Weekly1_A5] TEXT,
  [OGW_Basic_Hours] TEXT,
  [OGW_Holiday_Included] TEXT,
  PRIMARY KEY ([OGW_Code])
);
CREATE TABLE [Overtime_Group_Shift] (
  [OGS_Code] TEXT,
  [OGS_Name] TEXT,
  [OGS_Contracted] TEXT,
  [OGS_Target_Hours] TEXT,
  [OGS_Fixed_H1] TEXT,
  [OGS_Fixed_C1] TEXT,
  [OGS_Fixed_A1] TEXT,
  [OGS_Fixed_H2] TEXT,
  [OGS_Fixed_C2] TEXT,
  [OGS_Fixed_A2] TEXT,
  [OGS_Fixed_H3] TEXT,
  [OGS_Fixed_C3] TEXT,
  [OGS_Fixed_A3] TEXT,
  [OGS_Fixed_H4] TEXT,
  [OGS_Fixed_C4] TEXT,
  [OGS_Fixed_A4] TEXT,
  [OGS_Fixed_H5] TEXT,
  [OGS_Fixed_C5] TEXT,
  [OGS_Fixed_A5] TEXT,
  [OGS_Zoned_S1] TEXT,
  [OGS_Zoned_F1] TEXT,
  [OGS_Zoned_C1] TEXT,
  [OGS_Zoned_A1] TEXT,
  [OGS_Zoned_S2] TEXT,
  [OGS_Zoned_F2] TEXT,
  [OGS_Zoned_C2] TEXT,
  [OGS_Zoned_A2] TEXT,
  [OGS_Zoned_S3] TEXT,
  [OGS_Zoned_F3] TEXT,
  [OGS_Zoned_C3] TEXT,
  [OGS_Zoned_A3] TEXT,
  [OGS_Zoned_S4] TEXT,
  [OGS_Zoned_F4] TEXT,
  [OGS_Zoned_C4] TEXT,
  [OGS_Zoned_A4] TEXT,
  [OGS_Zoned_S5] TEXT,
  [OGS_Zoned_F5] TEXT,
  [OGS_Zoned_C5] TEXT,
  [OGS_Zoned_A5] TEXT,
  [OGS_Fixed1_A1] TEXT,
  [OGS_Fixed1_A2] TEXT,
  [OGS_Fixed1_A3] TEXT,
  [OGS_Fixed1_A4] TEXT,
  [OGS_Fixed1_A5] TEXT,
  [OGS_Zoned1_A1] TEXT,
  [OGS_Zoned1_A2] TEXT,
  [OGS_Zoned1_A3] TEXT,
  [OGS_Zoned1_A4] TEXT,
  [OGS_Zoned1_A5] TEXT,
  [OGS_OTTimedTarget] TEXT,
  PRIMARY KEY ([OGS_Code])
);
CREATE TABLE [P2P_Authentication_History] (
  [P2PAH_PPS_PPS_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [P2PAH_Users_Usrname] TEXT,
  [P2PAH_Datestamp] TEXT,
  [P2PAH_Action] TEXT
);
CREATE TABLE [Patrol_Button] (
  [PAB_Code] TEXT,
  [PAB_Type] INTEGER,
  [PAB_Desc] TEXT,
  PRIMARY KEY ([PAB_Code])
);
CREATE TABLE [Patrol_Button_Action] (
  [PBA_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PBA_Desc] TEXT
);
CREATE TABLE [Patrol_Button_Type] (
  [PBT_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PBT_Desc] TEXT
);
CREATE TABLE [Patrol_Link_Action2Button] (
  [PLA2B_PBA_ID] INTEGER,
  [PLA2B_PAB_Code] TEXT,
  PRIMARY KEY ([PLA2B_PBA_ID], [PLA2B_PAB_Code])
);
CREATE TABLE [Patrol_Link_Location2Button] (
  [PLL2B_PAL_ID] INTEGER,
  [PLL2B_PAB_Code] TEXT,
  PRIMARY KEY ([PLL2B_PAL_ID], [PLL2B_PAB_Code])
);
CREATE TABLE [Patrol_Link_Route2Location] (
  [PLR2L_PAR_ID] INTEGER,
  [PLR2L_PAL_ID] INTEGER,
  [PLR2L_SequenceNum] INTEGER,
  PRIMARY KEY ([PLR2L_PAR_ID], [PLR2L_PAL_ID])
);
CREATE TABLE [Patrol_Location] (
  [PAL_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PAL_Desc] TEXT
);
CREATE TABLE [Patrol_Route] (
  [PAR_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PAR_Desc] TEXT,
  [PAR_AllowRand] INTEGER
);
CREATE TABLE [Pay_Rates] (
  [PRA_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PRA_Code] TEXT,
  [PRA_Description] TEXT,
  [PRA_Rate_1] REAL,
  [PRA_Rate_2] REAL
);
CREATE TABLE [Pension] (
  [PEN_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PEN_Clock_No] INTEGER,
  [PEN_DateFrom] TEXT,
  [PEN_DateTo] TEXT,
  [PEN_Type] TEXT,
  [PEN_Employee] REAL,
  [PEN_Employer] REAL,
  [PEN_EmployeePercent] REAL,
  [PEN_EmployerPercent] REAL
);
CREATE TABLE [Person] (
  [PER_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PER_PET_Id] INTEGER,
  [PER_ClockNumber] INTEGER
);
CREATE TABLE [Person_Access_Exceptions] (
  [PAE_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PAE_PER_Id] INTEGER,
  [PAE_Type] TEXT,
  [PAE_ACS_Code] TEXT,
  [PAE_ZON_Code] TEXT,
  [PAE_TER_Code] TEXT,
  [PAE_SCH_Code] TEXT,
  [PAE_IsDisabled] TEXT,
  [PAE_StartDate] TEXT,
  [PAE_ExpiryDate] TEXT,
  [PAE_PAS_Id] INTEGER
);
CREATE TABLE [Person_Access_Schedules] (
  [PAS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PAS_Mon_Start] TEXT,
  [PAS_Mon_Finish] TEXT,
  [PAS_Tue_Start] TEXT,
  [PAS_Tue_Finish] TEXT,
  [PAS_Wed_Start] TEXT,
  [PAS_Wed_Finish] TEXT,
  [PAS_Thu_Start] TEXT,
  [PAS_Thu_Finish] TEXT,
  [PAS_Fri_Start] TEXT,
  [PAS_Fri_Finish] TEXT,
  [PAS_Sat_Start] TEXT,
  [PAS_Sat_Finish] TEXT,
  [PAS_Sun_Start] TEXT,
  [PAS_Sun_Finish] TEXT,
  [PAS_Open] TEXT
);
CREATE TABLE [Person_Type] (
  [PET_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PET_Description] TEXT
);
CREATE TABLE [Poll] (
  [PLL_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PLL_TER_Code] TEXT,
  [PLL_Clock_No] INTEGER,
  [PLL_Badge_Id] TEXT,
  [PLL_Swipe] TEXT,
  [PLL_Function] TEXT,
  [PLL_Data] TEXT,
  [PLL_Clocked_Date] TEXT,
  [PLL_Clocked_Time] TEXT,
  [PLL_Logged_Date] TEXT,
  [PLL_Logged_Time] TEXT,
  [PLL_Reference] TEXT,
  [PLL_CLI_Number] TEXT,
  [PLL_KVP] TEXT
);
CREATE TABLE [Position_Type] (
  [PTY_Code] TEXT,
  [PTY_Description] TEXT,
  PRIMARY KEY ([PTY_Code])
);
CREATE TABLE [Positions] (
  [POS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [POS_SIT_Code] TEXT,
  [POS_PTY_Code] TEXT,
  [POS_Active_Date_Start] TEXT,
  [POS_Active_Date_Finish] TEXT,
  [POS_CCP_Id] INTEGER,
  [SlotCount] INTEGER
);
CREATE TABLE [PossibleShiftSwaps] (
  [PossibleShiftSwaps] INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE [Product] (
  [PRO_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PRO_Name] TEXT,
  [PRO_Archived] TEXT
);
CREATE TABLE [RCU Events] (
  [Event_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Event] TEXT,
  [RCU_KVP] TEXT
);
CREATE TABLE [Refused Holiday] (
  [RFH_HolidayRefusedID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RFH_ClockNo] INTEGER,
  [RFH_Code] INTEGER,
  [RFH_Days] REAL,
  [RFH_Period] TEXT,
  [RFH_Flag] TEXT,
  [RFH_Time] INTEGER,
  [RFH_Time_Unpaid] INTEGER,
  [RFH_Start_Date] TEXT,
  [RFH_Start_Time] TEXT,
  [RFH_Finish_Date] TEXT,
  [RFH_Finish_Time] TEXT,
  [RFH_Notes] TEXT,
  [RFH_User_Id] TEXT,
  [RFH_RefusedBy] TEXT,
  [RFH_RequestDate] TEXT,
  [RFH_RefusalDate] TEXT,
  [RFH_SetBySystem] INTEGER
);
CREATE TABLE [Religion] (
  [REL_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [REL_Description] TEXT
);
CREATE TABLE [Risk Assessment] (
  [RIS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RIS_Clock_No] INTEGER,
  [RIS_DateFrom] TEXT,
  [RIS_DateTo] TEXT,
  [RIS_Type] TEXT,
  [RIS_Detail] TEXT,
  [RIS_Code] INTEGER
);
CREATE TABLE [Risk Assessment List] (
  [RAL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RAL_Name] TEXT
);
CREATE TABLE [Rota Change] (
  [EMP_Clocknumber] INTEGER,
  [ROT_Code] TEXT,
  [StartDate] TEXT,
  [RCS_AutoAdjust] TEXT,
  [RCS_RaiseAnomaly] TEXT,
  [RC_Processed] INTEGER,
  [RCS_ReAllocate] TEXT,
  [RCS_IgnoreContracted] TEXT,
  [RCS_AllowNegative] TEXT,
  PRIMARY KEY ([EMP_Clocknumber], [ROT_Code], [StartDate])
);
CREATE TABLE [Rotas] (
  [ROT_Code] TEXT,
  [ROT_Name] TEXT,
  [ROT_Date] TEXT,
  [ROT_Days] INTEGER,
  [ROT_OGW_Code] TEXT,
  [ROT_Flexi_Period] TEXT,
  [ROT_Flexi_Min] INTEGER,
  [ROT_Flexi_Max] INTEGER,
  [ROT_Flexi_Carry] INTEGER,
  [ROT_Current_WKD] TEXT,
  [ROT_CMP_Code] TEXT,
  [ROT_IsRSASiteRota] TEXT,
  [ROT_Custom1] TEXT,
  [ROT_Custom2] TEXT,
  [ROT_Custom3] TEXT,
  [ROT_Custom4] TEXT,
  [ROT_Custom5] TEXT,
  [ROT_Custom6] TEXT,
  [ROT_Custom7] TEXT,
  [ROT_Custom8] TEXT,
  [ROT_Custom9] TEXT,
  [ROT_Custom10] TEXT,
  [ROT_RotationLength] INTEGER,
  [ROT_RotationLevel] INTEGER,
  [ROT_RotationLevelAlias] TEXT,
  [ROT_RotationParentRota] TEXT,
  [ROT_Current_WRD_No] INTEGER,
  [ROT_Previous_WRD_No] INTEGER,
  PRIMARY KEY ([ROT_Code])
);
CREATE TABLE [Safety Equipment] (
  [SAF_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SAF_Clock_No] INTEGER,
  [SAF_Code] INTEGER,
  [SAF_DateFrom] TEXT,
  [SAF_DateTo] TEXT,
  [SAF_Type] TEXT,
  [SAF_Detail] TEXT,
  [SAF_Detail2] TEXT,
  [SAF_Detail3] TEXT,
  [SAF_Reviewed] TEXT,
  [SAF_AuditReviewedWho] TEXT,
  [SAF_AuditReviewedWhen] TEXT
);
CREATE TABLE [Safety Equipment List] (
  [SAL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SAL_Name] TEXT
);
CREATE TABLE [Salary] (
  [SLY_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SLY_Clock_No] INTEGER,
  [SLY_DateFrom] TEXT,
  [SLY_DateTo] TEXT,
  [SLY_Element] TEXT,
  [SLY_Employer] REAL,
  [SLY_Employee] REAL,
  [SLY_Pensionable] TEXT,
  [SLY_Review] TEXT,
  [SLY_Detail] TEXT
);
CREATE TABLE [Saved Report Id] (
  [SRP_Description] TEXT,
  [SRP_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SRP_Reportname] TEXT,
  [SRP_User] TEXT,
  [SRP_Period] TEXT,
  [SRP_GroupBy] TEXT,
  [SRP_Offset] INTEGER,
  [SRP_Days] INTEGER,
  [SRP_Node1] TEXT,
  [SRP_Node2] TEXT,
  [SRP_CMP_Code] TEXT
);
CREATE TABLE [Schedule_Position_Slots] (
  [SPS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SPS_SPO_Id] INTEGER,
  [SPS_SLO_Id] INTEGER
);
CREATE TABLE [Scheduled Reports] (
  [SCD_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SCD_Email] INTEGER,
  [SCD_Print] INTEGER,
  [SCD_File] INTEGER,
  [SCD_Time] TEXT,
  [SCD_To] TEXT,
  [SCD_FileType] TEXT,
  [SCD_Filename] TEXT,
  [SCD_Printer] TEXT,
  [SCD_SRP_Id] INTEGER,
  [SCD_Mon] INTEGER,
  [SCD_Tue] INTEGER,
  [SCD_Wed] INTEGER,
  [SCD_Thu] INTEGER,
  [SCD_Fri] INTEGER,
  [SCD_Sat] INTEGER,
  [SCD_Sun] INTEGER,
  [SCD_Disable] INTEGER,
  [SCD_From] TEXT,
  [SCD_Subject] TEXT,
  [SCD_Body] TEXT,
  [SCD_Day] INTEGER,
  [SCD_Days] INTEGER,
  [SCD_Repeat] TEXT,
  [SCD_StartDate] TEXT
);
CREATE TABLE [Schedules] (
  [SCH_Description] TEXT,
  [SCH_Mon_Start] TEXT,
  [SCH_Mon_Finish] TEXT,
  [SCH_Tue_Start] TEXT,
  [SCH_Tue_Finish] TEXT,
  [SCH_Wed_Start] TEXT,
  [SCH_Wed_Finish] TEXT,
  [SCH_Thu_Start] TEXT,
  [SCH_Thu_Finish] TEXT,
  [SCH_Fri_Start] TEXT,
  [SCH_Fri_Finish] TEXT,
  [SCH_Sat_Start] TEXT,
  [SCH_Sat_Finish] TEXT,
  [SCH_Sun_Start] TEXT,
  [SCH_Sun_Finish] TEXT,
  [SCH_Open] TEXT,
  [SCH_Code] TEXT,
  PRIMARY KEY ([SCH_Code])
);
CREATE TABLE [Schedules Queued] (
  [SCQ_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SCQ_SCD_Id] INTEGER,
  [SCQ_Date_Logged] TEXT,
  [SCQ_Date_Sent] TEXT,
  [SCQ_Status] TEXT,
  [SCQ_Queued] INTEGER
);
CREATE TABLE [Sequence List] (
  [SEL_Description] TEXT,
  [SEL_Id] INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE [Sequences] (
  [SEQ_Code] TEXT,
  [SEQ_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SEQ_JOB_Id] INTEGER,
  [SEQ_No] INTEGER,
  [SEQ_BudgetTime] REAL,
  [SEQ_BudgetCost] REAL,
  [SEQ_SEL_Id] INTEGER,
  [SEQ_CC_Code] TEXT,
  [SEQ_Percentage] REAL,
  [SEQ_Productive] TEXT,
  [SEQ_Status] TEXT,
  [SEQ_Rate] REAL,
  [SEQ_Terminal_Code] TEXT,
  [SEQ_Custom1] TEXT,
  [SEQ_Custom2] TEXT,
  [SEQ_Custom3] TEXT,
  [SEQ_Custom4] TEXT,
  [SEQ_Custom5] TEXT,
  [SEQ_Custom6] TEXT,
  [SEQ_Custom7] TEXT,
  [SEQ_Custom8] TEXT,
  [SEQ_Custom9] TEXT,
  [SEQ_Custom10] TEXT
);
CREATE TABLE [Session] (
  [SES_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SES_Reference] TEXT,
  [SES_Token] TEXT,
  [SES_Start] TEXT,
  [SES_LastCommunication] TEXT,
  [SES_End] TEXT,
  [SES_ExpirationReason] TEXT,
  [SES_Product] INTEGER
);
CREATE TABLE [Shift_Records] (
  [SHR_Clock_No] INTEGER,
  [SHR_Shift_Date] TEXT,
  [SHR_WKD_Code] TEXT,
  [SHR_Minutes] INTEGER,
  [SHR_Week_No] INTEGER,
  [SHR_Notes] TEXT,
  [SHR_Clocked_Late] TEXT,
  [SHR_Bonus] REAL,
  [SHR_Start_Date] TEXT,
  [SHR_Start_Time] TEXT,
  [SHR_Finish_Date] TEXT,
  [SHR_Finish_Time] TEXT,
  [SHR_ClockIn_Date] TEXT,
  [SHR_ClockIn_Time] TEXT,
  [SHR_ClockOut_Date] TEXT,
  [SHR_ClockOut_Time] TEXT,
  [SHR_SeqNo] INTEGER,
  [SHR_Tolerance_Before] TEXT,
  [SHR_Tolerance_After] TEXT,
  [SHR_OGS_Code] TEXT,
  [SHR_Creation_Date] TEXT,
  PRIMARY KEY ([SHR_Clock_No], [SHR_Shift_Date], [SHR_WKD_Code])
);
CREATE TABLE [Shift_Swap_Request_Shift] (
  [SWS_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SWS_SWR_Id] INTEGER,
  [SWS_Key_WKD_Code] TEXT,
  [SWS_Timestamp_Date] TEXT
);
CREATE TABLE [Shift_Swap_Requests] (
  [SWR_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SWR_Clock_No] INTEGER,
  [SWR_Shift_Date] TEXT,
  [SWR_Shift_Count] INTEGER,
  [SWR_Rule_Set] INTEGER,
  [SWR_Request_Cover_Clock_No] INTEGER,
  [SWR_Request_Swap_Link] INTEGER,
  [SWR_Confirm_Link] INTEGER,
  [SWR_Date_Raised] TEXT,
  [SWR_Processing] INTEGER,
  [SWR_Note] TEXT,
  [SWR_Grouped_Cover_Request_Link] TEXT,
  [SWR_For_Cover_Group] INTEGER
);
CREATE TABLE [Shift_Swap_Requests_History] (
  [SWH_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SWH_SWR_Id] INTEGER,
  [SWH_Status] TEXT,
  [SWH_Accepted_By_Clock_No] INTEGER,
  [SWH_Approving_User] TEXT,
  [SWH_Notes] TEXT,
  [SWH_Timestamp_Date] TEXT
);
CREATE TABLE [Shift_Types] (
  [STY_Code] TEXT,
  [STY_Description] TEXT,
  PRIMARY KEY ([STY_Code])
);
CREATE TABLE [ShiftSwaps] (
  [ShiftSwaps] INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE [Sick Paid] (
  [SKP_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SKP_Name] TEXT,
  [SKP_Colour] TEXT,
  [SKP_Mins] INTEGER,
  [SKP_Shift_Mins] TEXT,
  [SKP_include_In_Bradford] TEXT,
  [SKP_Grid_Id] INTEGER,
  [SKP_AllowNegative] TEXT,
  [SKP_POAFWTR] TEXT,
  [SKP_AnnualizedHoursReduce] TEXT,
  [SKP_Custom1] TEXT,
  [SKP_Custom2] TEXT,
  [SKP_Custom3] TEXT,
  [SKP_Custom4] TEXT,
  [SKP_Custom5] TEXT,
  [SKP_NoRSACoverRequired] INTEGER,
  [SKP_Apportion] INTEGER,
  [SKP_TOIL] INTEGER,
  [SKP_SelfService] INTEGER
);
CREATE TABLE [Sick Types] (
  [SKT_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SKT_Name] TEXT,
  [SKT_Colour] TEXT,
  [SKT_include_In_Bradford] TEXT,
  [SKT_Grid_Id] INTEGER,
  [SKT_AllowNegative] TEXT,
  [SKT_POAFWTR] TEXT,
  [SKT_AnnualizedHoursReduce] TEXT,
  [SKT_Custom1] TEXT,
  [SKT_Custom2] TEXT,
  [SKT_Custom3] TEXT,
  [SKT_Custom4] TEXT,
  [SKT_Custom5] TEXT,
  [SKT_NoRSACoverRequired] INTEGER,
  [SKT_Apportion] INTEGER,
  [SKT_Toil] INTEGER,
  [SKT_SelfService] INTEGER
);
CREATE TABLE [Site_Addresses] (
  [SAD_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SAD_SIT_Code] TEXT,
  [SAD_ADD_Id] INTEGER
);
CREATE TABLE [Site_Contacts] (
  [SCO_SIT_Code] TEXT,
  [SCO_CON_Id] INTEGER,
  PRIMARY KEY ([SCO_SIT_Code], [SCO_CON_Id])
);
CREATE TABLE [Site_Custom] (
  [SCU_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SCU_SIT_Code] TEXT,
  [SCU_CustomString1] TEXT,
  [SCU_CustomString2] TEXT,
  [SCU_CustomString3] TEXT,
  [SCU_CustomString4] TEXT,
  [SCU_CustomString5] TEXT,
  [SCU_CustomString6] TEXT,
  [SCU_CustomString7] TEXT,
  [SCU_CustomString8] TEXT,
  [SCU_CustomString9] TEXT,
  [SCU_CustomString10] TEXT,
  [SCU_CustomNumber1] TEXT,
  [SCU_CustomNumber2] TEXT,
  [SCU_CustomNumber3] REAL,
  [SCU_CustomNumber4] REAL,
  [SCU_CustomNumber5] REAL,
  [SCU_CustomNumber6] REAL,
  [SCU_CustomNumber7] REAL,
  [SCU_CustomNumber8] REAL,
  [SCU_CustomNumber9] REAL,
  [SCU_CustomNumber10] REAL,
  [SCU_CustomDate1] TEXT,
  [SCU_CustomDate2] TEXT,
  [SCU_CustomDate3] TEXT,
  [SCU_CustomDate4] TEXT,
  [SCU_CustomDate5] TEXT,
  [SCU_CustomDate6] TEXT,
  [SCU_CustomDate7] TEXT,
  [SCU_CustomDate8] TEXT,
  [SCU_CustomDate9] TEXT,
  [SCU_CustomDate10] TEXT
);
CREATE TABLE [Site_Details] (
  [SDE_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SDE_SIT_Code] TEXT,
  [SDE_Notes] TEXT
);
CREATE TABLE [Site_Groups] (
  [SGR_Code] TEXT,
  [SGR_Description] TEXT,
  PRIMARY KEY ([SGR_Code])
);
CREATE TABLE [Site_Pay_Rates] (
  [SPR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SPR_SIT_Code] TEXT,
  [SPR_PRA_Id] INTEGER
);
CREATE TABLE [Site_Status_Type] (
  [SST_Description] TEXT,
  [SST_Code] TEXT,
  PRIMARY KEY ([SST_Code])
);
CREATE TABLE [Sites] (
  [SIT_Description] TEXT,
  [SIT_Code] TEXT,
  [SIT_Active_Date_Start] TEXT,
  [SIT_Active_Date_Finish] TEXT,
  [SIT_AccountManager] TEXT,
  [SIT_CCP_Id] INTEGER,
  PRIMARY KEY ([SIT_Code])
);
CREATE TABLE [Skill] (
  [SKI_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SKI_Clock_No] INTEGER,
  [SKI_Code] INTEGER,
  [SKI_Date] TEXT,
  [SKI_Detail] TEXT,
  [SKI_Review] TEXT,
  [SKI_Level] TEXT,
  [SKI_Detail2] TEXT,
  [SKI_Cost] REAL,
  [SKI_SSK_Code] INTEGER,
  [SKI_Reviewed] TEXT,
  [SKI_AuditReviewedWho] TEXT,
  [SKI_AuditReviewedWhen] TEXT
);
CREATE TABLE [Skills] (
  [SKL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SKL_Name] TEXT,
  [SKL_RsaAvailability] INTEGER
);
CREATE TABLE [Slot_Record_Extension] (
  [SRE_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SRE_SLR_Id] INTEGER,
  [SRE_STY_Code] TEXT,
  [SRE_Extension_Type] TEXT,
  [SRE_Extension_Mins] INTEGER
);
CREATE TABLE [Slot_Record_Status] (
  [SRS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SRS_SLR_Id] INTEGER,
  [SRS_SSA_Id] INTEGER,
  [SRS_Timestamp] TEXT,
  [SRS_USR_Name] TEXT
);
CREATE TABLE [Slot_Records] (
  [SLR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SLR_SPS_Id] INTEGER,
  [SLR_SHR_Clock_No] INTEGER,
  [SLR_SHR_Shift_Date] TEXT,
  [SLR_SHR_WKD_Code] TEXT,
  [SLR_PRA_Id] INTEGER,
  [SLR_Shift_SeqNo] INTEGER,
  [SLR_STY_Code] TEXT,
  [SLR_CCP_Id] INTEGER
);
CREATE TABLE [Slot_Status_Attribute] (
  [SSA_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSA_Description] TEXT
);
CREATE TABLE [Slots] (
  [SLO_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SLO_POS_Id] INTEGER,
  [SLO_ROT_Code] TEXT,
  [SLO_PRA_Id] INTEGER,
  [SLO_Active_Date_Start] TEXT,
  [SLO_Active_Date_Finish] TEXT,
  [SLO_CCP_Order] INTEGER,
  [SLO_CCP_Id] INTEGER
);
CREATE TABLE [SS_EmailList] (
  [SSL_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSL_EmailDescription] TEXT
);
CREATE TABLE [SS_ExceptionPeriods] (
  [SSE_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSE_SSR_Id] INTEGER,
  [SSE_Master] TEXT,
  [SSE_Period_Type] TEXT,
  [SSE_From_Date] TEXT,
  [SSE_To_Date] TEXT,
  [SSE_AllDaysInPeriod] INTEGER,
  [SSE_Max_ConsecutiveDays] INTEGER,
  [SSE_Max_ConsecutiveRule] INTEGER,
  [SSE_DaysBeforeAfter] TEXT,
  [SSE_Min_NoticeDays] INTEGER,
  [SSE_Min_NoticeRule] INTEGER,
  [SSE_Max_NoticeDays] INTEGER,
  [SSE_Max_NoticeRule] INTEGER,
  [SSE_EndOfHolYear] TEXT,
  [SSE_CancellationRequest] INTEGER,
  [SSE_AskBelow] INTEGER,
  [SSE_DenyBelow] INTEGER,
  [SSE_GlobalHoliday] TEXT,
  [SSE_Max_TotalLeaveDays] INTEGER,
  [SSE_Max_TotalLeaveRule] INTEGER,
  [SSE_Minutes_Between_Shifts] INTEGER,
  [SSE_Max_Hours_Allowed_In_A_Day] INTEGER,
  [SSE_Max_Consecutive_Shifts] INTEGER,
  [SSE_Max_No_Of_Swaps_In_Period] INTEGER,
  [SSE_Days_In_rolling_period] INTEGER,
  [SSE_Max_Requested_Shifts] INTEGER,
  [SSE_Min_Acceptance_NoticeDays] INTEGER,
  [SSE_Min_Cancel_Request_NoticeDays] INTEGER,
  [SSE_Min_Cancel_Accept_NoticeDays] INTEGER,
  [SSE_Include_Holiday_Only] TEXT
);
CREATE TABLE [SS_Link_CMP2Email] (
  [LC2Email_CMP_code] TEXT,
  [LC2Email_SSL_Id] TEXT,
  [LC2Email_SEQ_No] INTEGER,
  [LC2Email_Exclude] INTEGER
);
CREATE TABLE [SS_Message] (
  [SSM_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSM_Author_UserName] TEXT,
  [SSM_Author_ClockNumber] INTEGER,
  [SSM_Recipient_ClockNumber] INTEGER,
  [SSM_Subject] TEXT,
  [SSM_Body] TEXT,
  [SSM_Created] TEXT,
  [SSM_Read] TEXT,
  [SSM_Date_Read] TEXT,
  [SSM_Send_Email] TEXT,
  [SSM_Email_Sent] TEXT,
  [SSM_Date_Sent] TEXT,
  [SSM_Send_Attempt] INTEGER,
  [SSM_Status] TEXT,
  [SSM_Archived] TEXT
);
CREATE TABLE [SS_PermissionSet] (
  [SPS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SPS_Name] TEXT
);
CREATE TABLE [SS_PermissionSetRules] (
  [SPR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SPR_SPS_Id] INTEGER,
  [SPR_Flag] TEXT,
  [SPR_Value] INTEGER
);
CREATE TABLE [SS_Rules] (
  [SRS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SRS_SSR_Id] INTEGER,
  [SRS_Flag] TEXT,
  [SRS_Value] TEXT
);
CREATE TABLE [SS_RuleSet] (
  [SSR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSR_Name] TEXT
);
CREATE TABLE [SS_Session] (
  [SSS_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSS_EmployeeClockNumber] INTEGER,
  [SSS_Token] TEXT,
  [SSS_Start] TEXT,
  [SSS_LastCommunication] TEXT,
  [SSS_End] TEXT,
  [SSS_ExpirationReason] TEXT
);
CREATE TABLE [Sub Absence Paid] (
  [SAP_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SAP_ABP_Code] INTEGER,
  [SAP_Name] TEXT,
  [SAP_Colour] TEXT,
  [SAP_Doc1] INTEGER,
  [SAP_Doc2] INTEGER,
  [SAP_Doc3] INTEGER,
  [SAP_Doc4] INTEGER,
  [SAP_Doc5] INTEGER,
  [SAP_Doc6] INTEGER,
  [SAP_Doc7] INTEGER,
  [SAP_Doc8] INTEGER,
  [SAP_Doc9] INTEGER,
  [SAP_Doc10] INTEGER,
  [SAP_SelfService] INTEGER
);
CREATE TABLE [Sub Absence Types] (
  [SAT_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SAT_ABT_Code] INTEGER,
  [SAT_Name] TEXT,
  [SAT_Colour] TEXT,
  [SAT_Doc1] INTEGER,
  [SAT_Doc2] INTEGER,
  [SAT_Doc3] INTEGER,
  [SAT_Doc4] INTEGER,
  [SAT_Doc5] INTEGER,
  [SAT_Doc6] INTEGER,
  [SAT_Doc7] INTEGER,
  [SAT_Doc8] INTEGER,
  [SAT_Doc9] INTEGER,
  [SAT_Doc10] INTEGER,
  [SAT_SelfService] INTEGER
);
CREATE TABLE [Sub Departments] (
  [SDP_Code] TEXT,
  [SDP_DEP_Code] TEXT,
  [SDP_Name] TEXT,
  [SDP_Email] TEXT,
  [SDP_Training_Budget] REAL,
  [SDP_CustomDate1] TEXT,
  PRIMARY KEY ([SDP_Code])
);
CREATE TABLE [Sub Sick Paid] (
  [SSP_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSP_SKP_Code] INTEGER,
  [SSP_Name] TEXT,
  [SSP_Colour] TEXT,
  [SSP_Doc1] INTEGER,
  [SSP_Doc2] INTEGER,
  [SSP_Doc3] INTEGER,
  [SSP_Doc4] INTEGER,
  [SSP_Doc5] INTEGER,
  [SSP_Doc6] INTEGER,
  [SSP_Doc7] INTEGER,
  [SSP_Doc8] INTEGER,
  [SSP_Doc9] INTEGER,
  [SSP_Doc10] INTEGER,
  [SSP_SelfService] INTEGER
);
CREATE TABLE [Sub Sick Types] (
  [SST_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SST_SKT_Code] INTEGER,
  [SST_Name] TEXT,
  [SST_Colour] TEXT,
  [SST_Doc1] INTEGER,
  [SST_Doc2] INTEGER,
  [SST_Doc3] INTEGER,
  [SST_Doc4] INTEGER,
  [SST_Doc5] INTEGER,
  [SST_Doc6] INTEGER,
  [SST_Doc7] INTEGER,
  [SST_Doc8] INTEGER,
  [SST_Doc9] INTEGER,
  [SST_Doc10] INTEGER,
  [SST_SelfService] INTEGER
);
CREATE TABLE [SUB SKILLS] (
  [SSK_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SSK_SKL_Code] INTEGER,
  [SSK_Name] TEXT
);
CREATE TABLE [SUB TRAINING LIST] (
  [STR_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [STR_TRL_Code] INTEGER,
  [STR_Name] TEXT,
  [STR_Training_Cycle] TEXT,
  [STR_Training_Cycle_Enforce] TEXT,
  [STR_TRT_Code] TEXT,
  [STR_TRT_Enforce] TEXT,
  [STR_TCP_Code] TEXT,
  [STR_TCP_Enforce] TEXT,
  [STR_Custom1] TEXT,
  [STR_Custom2] TEXT,
  [STR_Custom3] TEXT,
  [STR_Custom4] TEXT,
  [STR_Custom5] TEXT,
  [STR_Custom6] TEXT,
  [STR_Custom7] TEXT,
  [STR_Custom8] TEXT,
  [STR_Custom9] TEXT,
  [STR_Custom10] TEXT,
  [STR_Duration] TEXT,
  [STR_Duration_Enforce] TEXT,
  [STR_Superceded_STR_Code] INTEGER,
  [Supersede] TEXT
);
CREATE TABLE [Sub Working Plan Day] (
  [SWD_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SWD_WPD_Code] TEXT,
  [SWD_ACT_Code] TEXT,
  [SWD_CC_Code] TEXT,
  [SWD_Start] TEXT,
  [SWD_Finish] TEXT,
  [SWD_Type] TEXT
);
CREATE TABLE [Template Labels] (
  [TEF_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TEF_TEM_Id] INTEGER,
  [TEF_Fieldname] TEXT,
  [TEF_Label] TEXT,
  [TEF_NewLabel] TEXT,
  [TEF_Mandatory] INTEGER
);
CREATE TABLE [Templates] (
  [TEM_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TEM_Description] TEXT,
  [TEM_General] TEXT,
  [TEM_Personal] TEXT,
  [TEM_PayDetails] TEXT,
  [TEM_Entitlements] TEXT,
  [TEM_Flexitime] TEXT,
  [TEM_Specific] TEXT,
  [TEM_Notes] TEXT,
  [TEM_Vehicle] TEXT,
  [TEM_Pension] TEXT,
  [TEM_Benefits] TEXT,
  [TEM_Salary] TEXT,
  [TEM_Skill] TEXT,
  [TEM_Training] TEXT,
  [TEM_Education] TEXT,
  [TEM_HigherEducation] TEXT,
  [TEM_BusinessQualifications] TEXT,
  [TEM_Appraisal] TEXT,
  [TEM_Discipline] TEXT,
  [TEM_Disability] TEXT,
  [TEM_Allergies] TEXT,
  [TEM_Condition] TEXT,
  [TEM_RiskAssessment] TEXT,
  [TEM_SafetyEquipment] TEXT,
  [TEM_JobHistory] TEXT,
  [TEM_Correspondence] TEXT,
  [TEM_Leaving] TEXT,
  [TEM_Colour] TEXT,
  [TEM_Forecolour] TEXT
);
CREATE TABLE [Terminal Groups] (
  [TEG_Code] TEXT,
  [TEG_Name] TEXT,
  [TEG_TER_Code21] TEXT,
  [TEG_TER_Code22] TEXT,
  [TEG_TER_Code23] TEXT,
  [TEG_TER_Code24] TEXT,
  [TEG_TER_Code25] TEXT,
  [TEG_TER_Code26] TEXT,
  [TEG_TER_Code27] TEXT,
  [TEG_TER_Code28] TEXT,
  [TEG_TER_Code29] TEXT,
  [TEG_TER_Code30] TEXT,
  PRIMARY KEY ([TEG_Code])
);
CREATE TABLE [Terminal_ClockNumbers] (
  [TCN_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TCN_TER_Code] TEXT,
  [TCN_ClockNumber] INTEGER,
  [TCN_PersonType] INTEGER,
  [TCN_ACS_Code] TEXT,
  [TCN_PAE_ID] INTEGER,
  [TCN_LastUpdate] TEXT
);
CREATE TABLE [Terminal_Options] (
  [TEO_TER_Code] TEXT,
  [TEO_JsonOptions] TEXT,
  [TEO_JsonOptions_Updated] TEXT,
  PRIMARY KEY ([TEO_TER_Code])
);
CREATE TABLE [Terminal_User] (
  [TEU_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TEU_TER_Code] TEXT,
  [TEU_Username] TEXT,
  [TEU_Password] TEXT
);
CREATE TABLE [Terminals] (
  [TER_Code] TEXT,
  [TER_Name] TEXT,
  [TER_ZON_Code1] TEXT,
  [TER_ZON_Code2] TEXT,
  [TER_Description] TEXT,
  [TER_FireTrigger] TEXT,
  [TER_Key] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TER_Make_Type] TEXT,
  [TER_Clock_In] TEXT,
  [TER_Clock_Out] TEXT,
  [TER_Spare1] TEXT,
  [TER_Spare2] TEXT,
  [TER_Spare3] TEXT,
  [TER_Id] INTEGER,
  [TER_Cluster] INTEGER,
  [TER_Type] TEXT,
  [TER_Connect] TEXT,
  [TER_Address] TEXT,
  [TER_Active] TEXT,
  [TER_Unit] TEXT,
  [TER_Email_Enabled] TEXT,
  [TER_Email_Address] TEXT,
  [TER_Email_Code] INTEGER,
  [TER_Entry_Timeout] INTEGER,
  [TER_Cost_Centre] TEXT,
  [TER_Email] TEXT,
  [TER_Status1] TEXT,
  [TER_Status2] TEXT,
  [TER_AutoSwipe1] INTEGER,
  [TER_AutoSwipe2] INTEGER,
  [TER_Interval] REAL,
  [TER_Asset_Control] TEXT,
  [TER_CommPort] INTEGER,
  [TER_Threshhold] INTEGER,
  [TER_ModemSpeed] TEXT,
  [TER_Trigger_Active] TEXT,
  [TER_Digital_In1] TEXT,
  [TER_Digital_In2] TEXT,
  [TER_TimeOut01] TEXT,
  [TER_TimeOut02] TEXT,
  [TER_Relay1] TEXT,
  [TER_Relay2] TEXT,
  [TER_ACS_Name] TEXT,
  [TER_Door1_Status] TEXT,
  [TER_Door2_Status] TEXT,
  [TER_Door1_OPTime] TEXT,
  [TER_Door2_OPTime] TEXT,
  [TER_Download_Flag] TEXT,
  [TER_FW_Version] TEXT,
  [TER_EMP_Number] INTEGER,
  [TER_Updates] INTEGER,
  [TER_EMP_Total] INTEGER,
  [TER_Load_Time] TEXT,
  [TER_Upload_Day] TEXT,
  [TER_Relay1_Time] TEXT,
  [TER_Relay2_Time] TEXT,
  [TER_BadgeLen] INTEGER,
  [TER_PinCard] TEXT,
  [TER_Number] TEXT,
  [TER_Baud_Rate] TEXT,
  [TER_Parity] TEXT,
  [TER_Data_Bits] TEXT,
  [TER_Stop_Bits] TEXT,
  [TER_Relay1_NClose] TEXT,
  [TER_Relay2_NClose] TEXT,
  [TER_Mac_Address] TEXT,
  [TER_Reader1] INTEGER,
  [TER_Reader2] INTEGER,
  [TER_Connect_Counter] INTEGER,
  [TER_DBChangeOver] INTEGER,
  [TER_Connected] INTEGER,
  [TER_Mode] INTEGER,
  [TER_Reader1_Method] INTEGER,
  [TER_Reader2_Method] INTEGER,
  [TER_Max_PIN_Length] INTEGER,
  [TER_Lockout_Time] INTEGER,
  [TER_PIN_Timeout] INTEGER,
  [TER_Retry_Attempts] INTEGER,
  [TER_PIN_KeyPad_Enter_Key] TEXT,
  [TER_PIN_KeyPad_Clear_Key] TEXT,
  [TER_HID_BuildLogLevel] INTEGER,
  [TER_HID_Passback_Type] INTEGER,
  [TER_HID_Passback_Timeout] INTEGER,
  [TER_HID_Passback_Action] INTEGER,
  [TER_Reader1_ID] INTEGER,
  [TER_Reader2_ID] INTEGER,
  [TER_ACT_Code] TEXT,
  [TER_HID_ExtendedMemory] TEXT,
  [TER_TEG_Code] TEXT,
  [TER_Serial] TEXT,
  [TER_Command] TEXT,
  [TER_Badge_Total] INTEGER,
  [TER_IsSecure] TEXT,
  [TER_ZK_TimezoneMinutes] INTEGER,
  [TER_ZK_ATTLogStamp] TEXT,
  [TER_ZK_OPERLogStamp] TEXT,
  [TER_ZK_ATTPhotoStamp] TEXT,
  [TER_ZK_TerminalInfo] TEXT,
  [TER_ZK_TerminalOptions] TEXT,
  [TER_ZK_TerminalPushVer] TEXT,
  [TER_ZK_TerminalLanguage] TEXT,
  [TER_ZK_Heartbeat] TEXT,
  [TER_ZK_AllowFinger] TEXT,
  [TER_ZK_AllowFace] TEXT,
  [TER_ZK_AllowPhoto] TEXT,
  [TER_SCP] INTEGER,
  [TER_Grant_Access_Time] INTEGER,
  [TER_Extended_Access_Time] INTEGER
);
CREATE TABLE [Terminals_Cache] (
  [TEC_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TEC_TER_Key] INTEGER,
  [TEC_Type] TEXT,
  [TEC_HashBefore] TEXT,
  [TEC_HashAfter] TEXT,
  [TEC_Json] TEXT,
  [TEC_JsonDelta] TEXT,
  [TEC_Timestamp] TEXT
);
CREATE TABLE [Terminals_Settings] (
  [TSET_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TSET_Site_Code] INTEGER,
  [TSET_Include_Site_Code] TEXT
);
CREATE TABLE [Timed Relays] (
  [REL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [REL_TER_Code] TEXT,
  [REL_Day] TEXT,
  [REL_Time] TEXT,
  [REL_Length] INTEGER,
  [REL_OpenClose] TEXT,
  [REL_Relay] INTEGER
);
CREATE TABLE [Training] (
  [TRN_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TRN_Clock_No] INTEGER,
  [TRN_Date] TEXT,
  [TRN_Course] TEXT,
  [TRN_Module] TEXT,
  [TRN_Int_ext] TEXT,
  [TRN_By] TEXT,
  [TRN_Result] TEXT,
  [TRN_Review] TEXT,
  [TRN_Cost] REAL,
  [TRN_Code] INTEGER,
  [TRN_STR_Code] INTEGER,
  [TRN_Reviewed] TEXT,
  [TRN_AuditReviewedWho] TEXT,
  [TRN_AuditReviewedWhen] TEXT,
  [TRN_DateTo] TEXT,
  [TRN_TRT_Code] INTEGER,
  [TRN_TCP_Code] INTEGER,
  [TRN_Notes] TEXT,
  [TRN_ParentID] INTEGER,
  [TRN_Template] INTEGER,
  [TRN_Document] TEXT,
  [Trainer] TEXT
);
CREATE TABLE [Training Course Priority] (
  [TCP_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TCP_Priority_Code] TEXT,
  [TCP_Name] TEXT,
  [TCP_Background_Colour] TEXT,
  [TCP_Text_Colour] TEXT,
  [TCP_Indicator_Text] TEXT,
  [TCP_Indicator_Colour] TEXT
);
CREATE TABLE [Training List] (
  [TRL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TRL_Name] TEXT,
  [TRL_Training_Cycle] TEXT,
  [TRL_Training_Cycle_Enforce] TEXT,
  [TRL_TRT_Code] TEXT,
  [TRL_TRT_Enforce] TEXT,
  [TRL_TCP_Code] TEXT,
  [TRL_TCP_Enforce] TEXT,
  [TRL_Custom1] TEXT,
  [TRL_Custom2] TEXT,
  [TRL_Custom3] TEXT,
  [TRL_Custom4] TEXT,
  [TRL_Custom5] TEXT,
  [TRL_Custom6] TEXT,
  [TRL_Custom7] TEXT,
  [TRL_Custom8] TEXT,
  [TRL_Custom9] TEXT,
  [TRL_Custom10] TEXT,
  [TRL_RsaAvailability] INTEGER,
  [TRL_Duration] TEXT,
  [TRL_Duration_Enforce] TEXT
);
CREATE TABLE [Training Result] (
  [TRR_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TRR_Name] TEXT
);
CREATE TABLE [Training Review Type] (
  [TRT_Name] TEXT,
  [TRT_Code] INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE [Training Template] (
  [TPT_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TPT_Name] TEXT,
  [TPT_JobType_Code] INTEGER,
  [TPT_AccessControl] INTEGER
);
CREATE TABLE [Training Template List] (
  [TPL_Code] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TPL_TPT_Code] INTEGER,
  [TPL_TRL_Code] INTEGER,
  [TPL_STR_Code] INTEGER,
  [TPL_TRT_Code] INTEGER,
  [TPL_Cycle] INTEGER,
  [TPL_NewStarter] INTEGER,
  [TPL_AccessControl] INTEGER,
  [TPL_Expired] INTEGER,
  [TPL_Missing] INTEGER,
  [TrainingExists] INTEGER
);
CREATE TABLE [User Permissions] (
  [USP_Name] TEXT,
  [USP_Type] TEXT,
  [USP_Code] TEXT,
  [USP_Code_Description] TEXT,
  [USP_Type_Description] TEXT,
  PRIMARY KEY ([USP_Name], [USP_Type], [USP_Code])
);
CREATE TABLE [User_AppSettings] (
  [USR_Name] TEXT,
  [UAS_AppName] TEXT,
  [UAS_SectionName] TEXT,
  [UAS_SettingName] TEXT,
  [UAS_SettingData] TEXT,
  PRIMARY KEY ([USR_Name], [UAS_AppName], [UAS_SectionName], [UAS_SettingName])
);
CREATE TABLE [User_KVP] (
  [USR_Name] TEXT,
  [UKV_Type] TEXT,
  [UKV_Code] TEXT,
  PRIMARY KEY ([USR_Name], [UKV_Type], [UKV_Code])
);
CREATE TABLE [User_SubAdmin] (
  [USA_Name] TEXT,
  [USA_Type] TEXT,
  [USA_Code] TEXT,
  PRIMARY KEY ([USA_Name], [USA_Type], [USA_Code])
);
CREATE TABLE [Users] (
  [USR_Name] TEXT,
  [USR_Full_Name] TEXT,
  [USR_Administrator] TEXT,
  [USR_SubAdmin] TEXT,
  [USR_Employees] TEXT,
  [USR_Clock_No] INTEGER,
  [USR_Pass] TEXT,
  [USR_Costs] TEXT,
  [USR_Flag1] TEXT,
  [USR_Flag2] TEXT,
  [USR_Flag3] TEXT,
  [USR_Flag4] TEXT,
  [USR_Flag5] TEXT,
  [USR_Flag6] TEXT,
  [USR_Flag7] TEXT,
  [USR_Flag8] TEXT,
  [USR_Flag9] TEXT,
  [USR_Flag10] TEXT,
  [USR_Flag11] TEXT,
  [USR_Flag12] TEXT,
  [USR_Flag13] TEXT,
  [USR_Flag14] TEXT,
  [USR_Flag15] TEXT,
  [USR_Flag16] TEXT,
  [USR_Flag17] TEXT,
  [USR_Flag18] TEXT,
  [USR_Flag19] TEXT,
  [USR_Flag20] TEXT,
  [USR_Flag21] TEXT,
  [USR_Flag22] TEXT,
  [USR_Flag23] TEXT,
  [USR_Flag24] TEXT,
  [USR_Flag25] TEXT,
  [USR_Flag26] TEXT,
  [USR_Flag27] TEXT,
  [USR_Flag28] TEXT,
  [USR_Flag29] TEXT,
  [USR_Flag30] TEXT,
  [USR_DEP1] TEXT,
  [USR_DEP2] TEXT,
  [USR_DEP3] TEXT,
  [USR_DEP4] TEXT,
  [USR_DEP5] TEXT,
  [USR_DEP6] TEXT,
  [USR_DEP7] TEXT,
  [USR_DEP8] TEXT,
  [USR_DEP9] TEXT,
  [USR_DEP10] TEXT,
  [USR_DEP11] TEXT,
  [USR_DEP12] TEXT,
  [USR_DEP13] TEXT,
  [USR_DEP14] TEXT,
  [USR_DEP15] TEXT,
  [USR_CC1] TEXT,
  [USR_CC2] TEXT,
  [USR_CC3] TEXT,
  [USR_CC4] TEXT,
  [USR_CC5] TEXT,
  [USR_CC6] TEXT,
  [USR_CC7] TEXT,
  [USR_CC8] TEXT,
  [USR_CC9] TEXT,
  [USR_CC10] TEXT,
  [USR_CC11] TEXT,
  [USR_CC12] TEXT,
  [USR_CC13] TEXT,
  [USR_CC14] TEXT,
  [USR_CC15] TEXT,
  [USR_EMP1] INTEGER,
  [USR_EMP2] INTEGER,
  [USR_EMP3] INTEGER,
  [USR_EMP4] INTEGER,
  [USR_EMP5] INTEGER,
  [USR_EMP6] INTEGER,
  [USR_EMP7] INTEGER,
  [USR_EMP8] INTEGER,
  [USR_EMP9] INTEGER,
  [USR_EMP10] INTEGER,
  [USR_EMP11] INTEGER,
  [USR_EMP12] INTEGER,
  [USR_EMP13] INTEGER,
  [USR_EMP14] INTEGER,
  [USR_EMP15] INTEGER,
  [USR_Tabs] TEXT,
  [USR_RCU_Supervisor] INTEGER,
  [USR_RCU_Holiday] INTEGER,
  [USR_RCU_Clock] INTEGER,
  [USR_DailyNotes] TEXT,
  [USR_AbsenteeNotes] TEXT,
  [USR_Sort_Column] TEXT,
  [USR_Column1] TEXT,
  [USR_Column1_Hide] TEXT,
  [USR_Column2] TEXT,
  [USR_Column2_Hide] TEXT,
  [USR_Column3] TEXT,
  [USR_Column3_Hide] TEXT,
  [USR_Column4] TEXT,
  [USR_Column4_Hide] TEXT,
  [USR_Column5] TEXT,
  [USR_Column5_Hide] TEXT,
  [USR_Column6] TEXT,
  [USR_Column6_Hide] TEXT,
  [USR_Column7] TEXT,
  [USR_Column7_Hide] TEXT,
  [USR_Column8] TEXT,
  [USR_Column8_Hide] TEXT,
  [USR_Column9] TEXT,
  [USR_Column9_Hide] TEXT,
  [USR_Column10] TEXT,
  [USR_Column10_Hide] TEXT,
  [USR_Column11] TEXT,
  [USR_Column11_Hide] TEXT,
  [USR_Column12] TEXT,
  [USR_Column12_Hide] TEXT,
  [USR_Column13] TEXT,
  [USR_Column13_Hide] TEXT,
  [USR_Column14] TEXT,
  [USR_Column14_Hide] TEXT,
  [USR_Column15] TEXT,
  [USR_Column15_Hide] TEXT,
  [USR_OwnReports] TEXT,
  [USR_ReportPath] TEXT,
  [USR_DownloadUpdates] TEXT,
  [USR_ScheduledReports] TEXT,
  [USR_HideHR] TEXT,
  [USR_EMP_Notes] TEXT,
  [USR_AuthoriseLevel1] TEXT,
  [USR_AuthoriseLevel2] TEXT,
  [USR_OVT_Daily] TEXT,
  [USR_LicenceWarning] TEXT,
  [USR_BitHide] INTEGER,
  [USR_BitShow] INTEGER,
  [USR_AuthorisePayrollPost] TEXT,
  [USR_Column16] TEXT,
  [USR_Column16_Hide] TEXT,
  [USR_Column17] TEXT,
  [USR_Column17_Hide] TEXT,
  [USR_Column18] TEXT,
  [USR_Column18_Hide] TEXT,
  [USR_Column19] TEXT,
  [USR_Column19_Hide] TEXT,
  [USR_Column20] TEXT,
  [USR_Column20_Hide] TEXT,
  [USR_Column21] TEXT,
  [USR_Column21_Hide] TEXT,
  [USR_Column22] TEXT,
  [USR_Column22_Hide] TEXT,
  [USR_Column23] TEXT,
  [USR_Column23_Hide] TEXT,
  [USR_MainTabs] TEXT,
  [USR_Email] TEXT,
  [USR_P2PD_Self] TEXT,
  [USR_P2PD_Others] TEXT,
  [USR_TRN_Columns] TEXT,
  [USR_TRN_Order] TEXT,
  [USR_ExceptItems_ViewOnly] TEXT,
  [USR_TRN_Flag1] TEXT,
  [USR_TRN_Flag2] TEXT,
  [USR_TRN_Flag3] TEXT,
  [USR_TRN_Flag4] TEXT,
  [USR_TRN_Flag5] TEXT,
  [USR_Column24] TEXT,
  [USR_Column24_Hide] TEXT,
  [USR_Column25] TEXT,
  [USR_Column25_Hide] TEXT,
  [USR_RSA_Flag1] TEXT,
  [USR_RSA_Flag2] TEXT,
  [USR_RSA_Flag3] TEXT,
  [USR_RSA_Flag4] TEXT,
  [USR_RSA_Flag5] TEXT,
  [USR_RSA_Flag6] TEXT,
  [USR_RSA_Flag7] TEXT,
  [USR_RSA_Flag8] TEXT,
  [USR_RSA_Flag9] TEXT,
  [USR_RSA_Flag10] TEXT,
  [USR_RSA_Flag11] TEXT,
  [USR_RSA_Flag12] TEXT,
  [USR_LastPassChangeDate] TEXT,
  PRIMARY KEY ([USR_Name])
);
CREATE TABLE [Users_SSO] (
  [USR_Name] TEXT,
  [USR_SSO_Name] TEXT,
  [USR_SSO_AutoLogon] TEXT,
  PRIMARY KEY ([USR_Name])
);
CREATE TABLE [Validate_Stored_Procedures] (
  [SPName] TEXT
);
CREATE TABLE [Validate_Tables] (
  [TBName] TEXT
);
CREATE TABLE [Vehicle] (
  [VEH_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [VEH_Clock_No] INTEGER,
  [VEH_DateFrom] TEXT,
  [VEH_DateTo] TEXT,
  [VEH_Make] TEXT,
  [VEH_Model] TEXT,
  [VEH_RegNo] TEXT,
  [VEH_P11D] TEXT,
  [VEH_CO2] TEXT,
  [VEH_MileageLease] TEXT,
  [VEH_MileageCurrent] TEXT,
  [VEH_DateReview] TEXT,
  [VEH_Grade] INTEGER,
  [VEH_EmployeeContribution] REAL
);
CREATE TABLE [Vehicle Car Grade] (
  [VCG_Code] INTEGER,
  [VCG_Name] TEXT,
  PRIMARY KEY ([VCG_Code])
);
CREATE TABLE [Verification Messages] (
  [VerificationMessageID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [VerificationPromptID] INTEGER,
  [VerificationMessageFilename] TEXT,
  [Emp_ClockNumber] INTEGER,
  [Sender_Emp_ClockNumber] INTEGER,
  [MessageLeft] TEXT,
  [DelMessage] INTEGER,
  [FirstListened] TEXT,
  [msrepl_tran_version] TEXT
);
CREATE TABLE [Verification Prompts] (
  [VerificationPromptID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PromptFilename] TEXT
);
CREATE TABLE [Visitor History] (
  [CVH_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CVH_Clock_No] INTEGER,
  [CVH_Badge_Id] TEXT,
  [CVH_Forename] TEXT,
  [CVH_Surname] TEXT,
  [CVH_Gender] TEXT,
  [CVH_Company] TEXT,
  [CVH_Visiting] TEXT,
  [CVH_ACL_Code] TEXT,
  [CVH_Date_Leaving] TEXT,
  [CVH_Note] TEXT,
  [CVH_Type] TEXT,
  [CVH_Telephone] TEXT,
  [CVH_Custom1] TEXT,
  [CVH_Custom2] TEXT,
  [CVH_Custom3] TEXT,
  [CVH_Custom4] TEXT,
  [CVH_Custom5] TEXT,
  [CVH_Custom6] TEXT
);
CREATE TABLE [Visitors] (
  [VIS_ClockNumber] INTEGER PRIMARY KEY AUTOINCREMENT,
  [VIS_Badge_Id] TEXT,
  [VIS_Forename] TEXT,
  [VIS_Surname] TEXT,
  [VIS_Gender] TEXT,
  [VIS_Company] TEXT,
  [VIS_Visiting] TEXT,
  [VIS_Date_Leaving] TEXT,
  [VIS_Notes] TEXT,
  [VIS_ZON_Code] TEXT,
  [VIS_TER_Code] TEXT,
  [VIS_TER_Reader] TEXT,
  [VIS_ZON_Date] TEXT,
  [VIS_ZON_Time] TEXT,
  [VIS_Telephone] TEXT,
  [VIS_PDA_CHK] TEXT,
  [VIS_VCustom1] TEXT,
  [VIS_VCustom2] TEXT,
  [VIS_VCustom3] TEXT,
  [VIS_VCustom4] TEXT,
  [VIS_VCustom5] TEXT,
  [VIS_VCustom6] TEXT,
  [VIS_RawBadgeID] TEXT,
  [VIS_RawBadgeInUse] TEXT,
  [VIS_ACP_Code] TEXT,
  [VIS_CardSet] INTEGER,
  [VIS_CardSetRawBadge] INTEGER
);
CREATE TABLE [Voice Messages] (
  [MessageID] INTEGER,
  [EMP_ClockNumber] INTEGER,
  [Sender_Emp_Clocknumber] INTEGER,
  [FirstListened] TEXT,
  [Filename] TEXT,
  [DelMessage] INTEGER,
  [Message_Left] TEXT,
  PRIMARY KEY ([MessageID], [EMP_ClockNumber])
);
CREATE TABLE [Working Day Companies] (
  [WDC_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [WDC_WKD_Code] TEXT,
  [WDC_CMP_Code] TEXT
);
CREATE TABLE [Working Days] (
  [WKD_Code] TEXT,
  [WKD_Name] TEXT,
  [WKD_Start] TEXT,
  [WKD_Finish] TEXT,
  [WKD_Contracted_Hours] TEXT,
  [WKD_Core1_Start] TEXT,
  [WKD_Core1_Finish] TEXT,
  [WKD_Core2_Start] TEXT,
  [WKD_Core2_Finish] TEXT,
  [WKD_Max_Hours] TEXT,
  [WKD_Late] TEXT,
  [WKD_OVG_Code] TEXT,
  [WKD_Unit0] TEXT,
  [WKD_Point0] TEXT,
  [WKD_Test0] TEXT,
  [WKD_Calc0] TEXT,
  [WKD_Unit1] TEXT,
  [WKD_Point1] TEXT,
  [WKD_Test1] TEXT,
  [WKD_Calc1] TEXT,
  [WKD_Unit2] TEXT,
  [WKD_Point2] TEXT,
  [WKD_Test2] TEXT,
  [WKD_Calc2] TEXT,
  [WKD_Unit3] TEXT,
  [WKD_Point3] TEXT,
  [WKD_Test3] TEXT,
  [WKD_Calc3] TEXT,
  [WKD_Unit4] TEXT,
  [WKD_Point4] TEXT,
  [WKD_Test4] TEXT,
  [WKD_Calc4] TEXT,
  [WKD_Unit5] TEXT,
  [WKD_Point5] TEXT,
  [WKD_Test5] TEXT,
  [WKD_Calc5] TEXT,
  [WKD_Unit6] TEXT,
  [WKD_Point6] TEXT,
  [WKD_Test6] TEXT,
  [WKD_Calc6] TEXT,
  [WKD_Auto_S1] TEXT,
  [WKD_Auto_F1] TEXT,
  [WKD_Auto_T1] TEXT,
  [WKD_Auto_S2] TEXT,
  [WKD_Auto_F2] TEXT,
  [WKD_Auto_T2] TEXT,
  [WKD_Auto_S3] TEXT,
  [WKD_Auto_F3] TEXT,
  [WKD_Auto_T3] TEXT,
  [WKD_Auto_S4] TEXT,
  [WKD_Auto_F4] TEXT,
  [WKD_Auto_T4] TEXT,
  [WKD_Auto_S5] TEXT,
  [WKD_Auto_F5] TEXT,
  [WKD_Auto_T5] TEXT,
  [WKD_Auto_S6] TEXT,
  [WKD_Auto_F6] TEXT,
  [WKD_Auto_T6] TEXT,
  [WKD_Auto_S7] TEXT,
  [WKD_Auto_F7] TEXT,
  [WKD_Auto_T7] TEXT,
  [WKD_Auto_S8] TEXT,
  [WKD_Auto_F8] TEXT,
  [WKD_Auto_T8] TEXT,
  [WKD_Auto_S9] TEXT,
  [WKD_Auto_F9] TEXT,
  [WKD_Auto_T9] TEXT,
  [WKD_Auto_S10] TEXT,
  [WKD_Auto_F10] TEXT,
  [WKD_Auto_T10] TEXT,
  [WKD_Zone_S1] TEXT,
  [WKD_Zone_F1] TEXT,
  [WKD_Zone_T1] TEXT,
  [WKD_Zone_S2] TEXT,
  [WKD_Zone_F2] TEXT,
  [WKD_Zone_T2] TEXT,
  [WKD_Zone_S3] TEXT,
  [WKD_Zone_F3] TEXT,
  [WKD_Zone_T3] TEXT,
  [WKD_Zone_S4] TEXT,
  [WKD_Zone_F4] TEXT,
  [WKD_Zone_T4] TEXT,
  [WKD_Zone_S5] TEXT,
  [WKD_Zone_F5] TEXT,
  [WKD_Zone_T5] TEXT,
  [WKD_Zone_S6] TEXT,
  [WKD_Zone_F6] TEXT,
  [WKD_Zone_T6] TEXT,
  [WKD_Zone_S7] TEXT,
  [WKD_Zone_F7] TEXT,
  [WKD_Zone_T7] TEXT,
  [WKD_Zone_S8] TEXT,
  [WKD_Zone_F8] TEXT,
  [WKD_Zone_T8] TEXT,
  [WKD_Zone_S9] TEXT,
  [WKD_Zone_F9] TEXT,
  [WKD_Zone_T9] TEXT,
  [WKD_Zone_S10] TEXT,
  [WKD_Zone_F10] TEXT,
  [WKD_Zone_T10] TEXT,
  [WKD_Contracted] TEXT,
  [WKD_Target_Hours] TEXT,
  [WKD_OTFixed_H1] TEXT,
  [WKD_OTFixed_C1] TEXT,
  [WKD_OTFixed_A1] TEXT,
  [WKD_OTFixed_H2] TEXT,
  [WKD_OTFixed_C2] TEXT,
  [WKD_OTFixed_A2] TEXT,
  [WKD_OTFixed_H3] TEXT,
  [WKD_OTFixed_C3] TEXT,
  [WKD_OTFixed_A3] TEXT,
  [WKD_OTFixed_H4] TEXT,
  [WKD_OTFixed_C4] TEXT,
  [WKD_OTFixed_A4] TEXT,
  [WKD_OTFixed_H5] TEXT,
  [WKD_OTFixed_C5] TEXT,
  [WKD_OTFixed_A5] TEXT,
  [WKD_OTZoned_S1] TEXT,
  [WKD_OTZoned_F1] TEXT,
  [WKD_OTZoned_C1] TEXT,
  [WKD_OTZoned_A1] TEXT,
  [WKD_OTZoned_S2] TEXT,
  [WKD_OTZoned_F2] TEXT,
  [WKD_OTZoned_C2] TEXT,
  [WKD_OTZoned_A2] TEXT,
  [WKD_OTZoned_S3] TEXT,
  [WKD_OTZoned_F3] TEXT,
  [WKD_OTZoned_C3] TEXT,
  [WKD_OTZoned_A3] TEXT,
  [WKD_OTZoned_S4] TEXT,
  [WKD_OTZoned_F4] TEXT,
  [WKD_OTZoned_C4] TEXT,
  [WKD_OTZoned_A4] TEXT,
  [WKD_OTZoned_S5] TEXT,
  [WKD_OTZoned_F5] TEXT,
  [WKD_OTZoned_C5] TEXT,
  [WKD_OTZoned_A5] TEXT,
  [WKD_AutoClockStart] TEXT,
  [WKD_StartClockTime] TEXT,
  [WKD_AutoClockFinish] TEXT,
  [WKD_FinishClockTime] TEXT,
  [WKD_AutoClockDays] INTEGER,
  [WKD_Contracted_Mins] INTEGER,
  [WKD_HOL_Contracted] TEXT,
  [WKD_HOL_Total] TEXT,
  [WKD_HOL_AM] TEXT,
  [WKD_HOL_PM] TEXT,
  [WKD_Fill_Gaps] TEXT,
  [WKD_ACT_Code] TEXT,
  [WKD_CC_Code] TEXT,
  [WKD_Anomaly_Time] TEXT,
  [WKD_Due_On_Shift] TEXT,
  [WKD_OTFixed1_A1] TEXT,
  [WKD_OTFixed1_A2] TEXT,
  [WKD_OTFixed1_A3] TEXT,
  [WKD_OTFixed1_A4] TEXT,
  [WKD_OTFixed1_A5] TEXT,
  [WKD_OTZoned1_A1] TEXT,
  [WKD_OTZoned1_A2] TEXT,
  [WKD_OTZoned1_A3] TEXT,
  [WKD_OTZoned1_A4] TEXT,
  [WKD_OTZoned1_A5] TEXT,
  [WKD_AutoClockFinishFromActivity] TEXT,
  [WKD_Custom1] TEXT,
  [WKD_Custom2] TEXT,
  [WKD_Custom3] TEXT,
  [WKD_Custom4] TEXT,
  [WKD_Custom5] TEXT,
  [WKD_Custom6] TEXT,
  [WKD_Custom7] TEXT,
  [WKD_Custom8] TEXT,
  [WKD_Custom9] TEXT,
  [WKD_Custom10] TEXT,
  [WKD_OTTimedTarget] TEXT,
  [WKD_Created_By] TEXT,
  [WKD_STY_Code] TEXT,
  PRIMARY KEY ([WKD_Code])
);
CREATE TABLE [Working Plan] (
  [WOP_Code] TEXT,
  [WOP_Name] TEXT,
  [WOP_Date] TEXT,
  [WOP_Days] INTEGER,
  PRIMARY KEY ([WOP_Code])
);
CREATE TABLE [Working Plan Day] (
  [WPD_Code] TEXT,
  [WPD_Description] TEXT,
  PRIMARY KEY ([WPD_Code])
);
CREATE TABLE [Working Plan Days] (
  [WOD_WOP_Code] TEXT,
  [WOD_No] INTEGER,
  [WOD_WPD_Code] TEXT,
  PRIMARY KEY ([WOD_WOP_Code], [WOD_No])
);
CREATE TABLE [Working Plan Records] (
  [WPR_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [WPR_Clock_No] INTEGER,
  [WPR_Shift_Date] TEXT,
  [WPR_WPD_Code] TEXT
);
CREATE TABLE [Working Rota Days] (
  [WRD_ROT_Code] TEXT,
  [WRD_No] INTEGER,
  [WRD_Shift] TEXT,
  [WRD_Nearest] TEXT,
  [WRD_Shift1] TEXT,
  [WRD_Start1] TEXT,
  [WRD_Finish1] TEXT,
  [WRD_Shift2] TEXT,
  [WRD_Start2] TEXT,
  [WRD_Finish2] TEXT,
  [WRD_Shift3] TEXT,
  [WRD_Start3] TEXT,
  [WRD_Finish3] TEXT,
  [WRD_Shift4] TEXT,
  [WRD_Start4] TEXT,
  [WRD_Finish4] TEXT,
  [WRD_Shift5] TEXT,
  [WRD_Start5] TEXT,
  [WRD_Finish5] TEXT,
  [WRD_Shift6] TEXT,
  [WRD_Start6] TEXT,
  [WRD_Finish6] TEXT,
  [WRD_Shift7] TEXT,
  [WRD_Start7] TEXT,
  [WRD_Finish7] TEXT,
  [WRD_Shift8] TEXT,
  [WRD_Start8] TEXT,
  [WRD_Finish8] TEXT,
  [WRD_Shift9] TEXT,
  [WRD_Start9] TEXT,
  [WRD_Finish9] TEXT,
  [WRD_Shift10] TEXT,
  [WRD_Start10] TEXT,
  [WRD_Finish10] TEXT,
  [WRD_NextDayBeginsAt] TEXT,
  [WRD_OGD_Code] TEXT,
  [WRD_Shift_Assignment_Type] TEXT,
  PRIMARY KEY ([WRD_ROT_Code], [WRD_No])
);
CREATE TABLE [Working_Day_Shifts] (
  [WDS_SHIFT_COUNT] INTEGER,
  [WDS_WRD_ROT_Code] TEXT,
  [WDS_WRD_No] INTEGER,
  [WDS_WKD_Code] TEXT,
  [WDS_SeqNo] INTEGER,
  [WDS_Tolerance_Before] TEXT,
  [WDS_Tolerance_After] TEXT,
  PRIMARY KEY ([WDS_WRD_ROT_Code], [WDS_WRD_No], [WDS_WKD_Code], [WDS_SeqNo])
);
CREATE TABLE [WorkingDayShiftRotaContracted] (
  [WDS_WKD_Code] TEXT,
  [WDS_WRD_No] INTEGER,
  [WKD_Contracted_Hours] TEXT
);
CREATE TABLE [XML_Heartbeat_Log] (
  [XHL_TER_Serial] TEXT,
  [XHL_EmpVersion] TEXT,
  [XHL_BioVersion] TEXT,
  [XHL_DldVersion] TEXT,
  [XHL_FlashVersion] TEXT,
  [XHL_LastHB] TEXT,
  PRIMARY KEY ([XHL_TER_Serial])
);
CREATE TABLE [ZKCommands] (
  [ZKC_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ZKC_SN] TEXT,
  [ZKC_CommandID] TEXT,
  [ZKC_Command] TEXT,
  [ZKC_Processsed] TEXT,
  [ZKC_CommandType] TEXT,
  [ZKC_DateTime] TEXT
);
CREATE TABLE [ZKCredentials] (
  [ZKCred_ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ZKCred_PersonID] INTEGER,
  [ZKCred_Type] TEXT,
  [ZKCred_Value] TEXT,
  [ZKCred_Bio] TEXT,
  [ZKCred_DateTime] TEXT
);
CREATE TABLE [Zones] (
  [ZON_Code] TEXT,
  [ZON_Name] TEXT,
  [ZON_Id] INTEGER,
  [ZON_Colour] TEXT,
  [ZON_External] TEXT,
  PRIMARY KEY ([ZON_Id])
);
-- Tables that the given SQL names and no DTO maps.
CREATE TABLE [Locker] (
  [LOK_ClockNo] INTEGER,
  [LOK_DATE] TEXT
);
CREATE TABLE [Schedule_Positions] (
  [SPO_Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SPO_SIT_Code] TEXT
);
