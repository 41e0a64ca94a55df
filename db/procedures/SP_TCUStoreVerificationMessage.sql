-- Stores an employee's recorded answer to a verification prompt as a verification message for the employee's supervisor; returns the rows added.
INSERT INTO [Verification Messages] ([VerificationPromptID], [VerificationMessageFilename], [Emp_ClockNumber], [Sender_Emp_ClockNumber], [MessageLeft], [DelMessage])
VALUES (@VerificationPromptID, @Filename, @Emp_Sup_Id, @Sender_Emp_ClockNumber, datetime('now', 'localtime'), 0);
SELECT changes() AS affectedRows;
