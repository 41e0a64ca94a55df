-- Returns the paid absence type of the code.
SELECT t.* FROM [Absence Paid] t WHERE t.[ABP_Code] = @Code;
