-- Returns in VerificationPromptID a random verification prompt for the employee to answer, avoiding the one of the employee's last verification message when others exist (0 when there are no prompts).
SELECT IFNULL((SELECT vp.[VerificationPromptID]
                 FROM [Verification Prompts] vp
                ORDER BY vp.[VerificationPromptID] = IFNULL((SELECT vm.[VerificationPromptID] FROM [Verification Messages] vm
                                                             WHERE vm.[Sender_Emp_ClockNumber] = @Emp_ClockNumber
                                                             ORDER BY vm.[MessageLeft] DESC, vm.[VerificationMessageID] DESC LIMIT 1), -1),
                         RANDOM()
                LIMIT 1), 0) AS VerificationPromptID;
