-- General overtime allowance, shift part (run after welrobex_itime_GOA, or alone through OvertimeDailyRepository.setGSA): allows the shift
-- overtime of @ClockNo on @ShiftDate (types S*: SF, SX, and DZ flagged OTD_Is_ShiftZoned) by the rule of UpdateOvertimeDailyValidAndInvalidMin:
-- all minutes are invalid when both approval flags are 'Y', else valid (blank or null flags count as ''); returns affectedRows.
UPDATE [Overtime Daily] SET
       OTD_Valid_MIns = CASE WHEN TRIM(IFNULL(OTD_Authorised, '')) = 'Y' AND TRIM(IFNULL(OTD_Authorised1, '')) = 'Y' THEN 0 ELSE IFNULL(OTD_Mins, 0) END,
       OTD_Invalid_Mins = CASE WHEN TRIM(IFNULL(OTD_Authorised, '')) = 'Y' AND TRIM(IFNULL(OTD_Authorised1, '')) = 'Y' THEN IFNULL(OTD_Mins, 0) ELSE 0 END
 WHERE OTD_Clock_No = @ClockNo AND TODATE(OTD_Shift_Date) = TODATE(@ShiftDate)
   AND (IFNULL(OTD_Type, '') LIKE 'S%' OR (IFNULL(OTD_Type, '') = 'DZ' AND IFNULL(OTD_Is_ShiftZoned, '') = 'Y'));
SELECT changes() AS affectedRows;
