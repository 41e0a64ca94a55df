-- Returns in VerificationMessagesExist the number of verification messages left for the employee and not deleted (0 when none).
SELECT COUNT(*) AS VerificationMessagesExist
  FROM [Verification Messages]
 WHERE [Emp_ClockNumber] = @Emp_ClockNumber AND IFNULL([DelMessage], 0) = 0;
