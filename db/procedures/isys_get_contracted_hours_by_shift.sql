-- Returns the working day (shift) of the code with its contracted hours.
SELECT wkd.* FROM [Working Days] wkd WHERE wkd.[WKD_Code] = @WKD_Code;
