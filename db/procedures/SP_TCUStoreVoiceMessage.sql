-- Stores a voice message file for each clock number of the comma-separated UserList, from the sender; returns the rows added.
WITH RECURSIVE split(item, rest) AS (
    SELECT '', IFNULL(@UserList, '') || ','
    UNION ALL
    SELECT trim(substr(rest, 1, instr(rest, ',') - 1)), substr(rest, instr(rest, ',') + 1)
      FROM split WHERE rest <> ''
)
INSERT INTO [Voice Messages] ([EMP_ClockNumber], [Sender_Emp_Clocknumber], [Filename], [DelMessage], [Message_Left])
SELECT DISTINCT CAST(item AS INTEGER), @Sender_Emp_ClockNumber, @Filename, 0, datetime('now', 'localtime')
  FROM split WHERE item <> '';
SELECT changes() AS affectedRows;
