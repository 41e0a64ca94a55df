-- Returns the unpaid absence type of the code.
SELECT t.* FROM [Absence Types] t WHERE t.[ABT_Code] = @Code;
