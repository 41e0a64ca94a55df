-- Returns the paid sickness type of the code.
SELECT t.* FROM [Sick Paid] t WHERE t.[SKP_Code] = @Code;
