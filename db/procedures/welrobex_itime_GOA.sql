-- General overtime allowance, daily part (run with the Gen_Overtime setting, after the overtime of @ClockNo on @ShiftDate is generated):
-- the banded calculations write Overtime Daily rows with OTD_Valid_MIns/OTD_Invalid_Mins at 0 and the group's approval flags in
-- OTD_Authorised/OTD_Authorised1 ('Y' = needs authorising). This allows the day's daily overtime (every type but the shift ones: S*, and DZ
-- flagged OTD_Is_ShiftZoned) by the rule of UpdateOvertimeDailyValidAndInvalidMin: all minutes are invalid when both flags are 'Y', else valid
-- (blank or null flags count as ''); returns affectedRows.
UPDATE [Overtime Daily] SET
       OTD_Valid_MIns = CASE WHEN TRIM(IFNULL(OTD_Authorised, '')) = 'Y' AND TRIM(IFNULL(OTD_Authorised1, '')) = 'Y' THEN 0 ELSE IFNULL(OTD_Mins, 0) END,
       OTD_Invalid_Mins = CASE WHEN TRIM(IFNULL(OTD_Authorised, '')) = 'Y' AND TRIM(IFNULL(OTD_Authorised1, '')) = 'Y' THEN IFNULL(OTD_Mins, 0) ELSE 0 END
 WHERE OTD_Clock_No = @ClockNo AND TODATE(OTD_Shift_Date) = TODATE(@ShiftDate)
   AND IFNULL(OTD_Type, '') NOT LIKE 'S%'
   AND NOT (IFNULL(OTD_Type, '') = 'DZ' AND IFNULL(OTD_Is_ShiftZoned, '') = 'Y');
SELECT changes() AS affectedRows;
