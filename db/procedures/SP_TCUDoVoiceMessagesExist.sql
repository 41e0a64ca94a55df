-- Returns in VoiceMessagesExist the number of voice messages left for the employee and not deleted (0 when none).
SELECT COUNT(*) AS VoiceMessagesExist
  FROM [Voice Messages]
 WHERE [EMP_ClockNumber] = @Emp_ClockNumber AND IFNULL([DelMessage], 0) = 0;
