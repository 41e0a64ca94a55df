-- Returns the unpaid sickness type of the code.
SELECT t.* FROM [Sick Types] t WHERE t.[SKT_Code] = @Code;
