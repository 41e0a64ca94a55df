-- Links employee @clockNoToBeLinked (with any employees already linked to it) to the link group of employee @clockNoToLinkTo in Link_EMP2EMP;
-- a group's id is the clock number it started from. Returns affectedRows.
INSERT OR IGNORE INTO Link_EMP2EMP (LEMP_EMP_ClockNumber, LEMP_EMP_ID) VALUES (@clockNoToLinkTo, @clockNoToLinkTo);
UPDATE Link_EMP2EMP SET LEMP_EMP_ID = (SELECT LEMP_EMP_ID FROM Link_EMP2EMP WHERE LEMP_EMP_ClockNumber = @clockNoToLinkTo)
 WHERE LEMP_EMP_ID = (SELECT LEMP_EMP_ID FROM Link_EMP2EMP WHERE LEMP_EMP_ClockNumber = @clockNoToBeLinked);
INSERT OR REPLACE INTO Link_EMP2EMP (LEMP_EMP_ClockNumber, LEMP_EMP_ID)
SELECT @clockNoToBeLinked, LEMP_EMP_ID FROM Link_EMP2EMP WHERE LEMP_EMP_ClockNumber = @clockNoToLinkTo;
SELECT changes() AS affectedRows;
