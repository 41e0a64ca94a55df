-- Gives @EndDate as end date to position @Id (@Option 1), slot @Id (@Option 2) or site code @Id (@Option 3), and cuts back to it the
-- end dates of the positions and slots under that record that end later or never.
UPDATE Sites SET SIT_Active_Date_Finish = @EndDate WHERE @Option = 3 AND SIT_Code = CAST(@Id AS TEXT);
UPDATE Positions SET POS_Active_Date_Finish = @EndDate
 WHERE ((@Option = 1 AND POS_Id = @Id)
    OR (@Option = 3 AND POS_SIT_Code = CAST(@Id AS TEXT) AND (POS_Active_Date_Finish IS NULL OR TODATE(POS_Active_Date_Finish) > TODATE(@EndDate))));
UPDATE Slots SET SLO_Active_Date_Finish = @EndDate
 WHERE (@Option = 2 AND SLO_Id = @Id)
    OR (@Option IN (1, 3) AND (SLO_Active_Date_Finish IS NULL OR TODATE(SLO_Active_Date_Finish) > TODATE(@EndDate))
        AND SLO_POS_Id IN (SELECT POS_Id FROM Positions
                            WHERE (@Option = 1 AND POS_Id = @Id) OR (@Option = 3 AND POS_SIT_Code = CAST(@Id AS TEXT))));
