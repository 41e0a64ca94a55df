-- Returns in @SPS_id the schedule position slot linking schedule position @SPO_id to slot @SLO_id (0 when none).
SELECT COALESCE((SELECT SPS_Id FROM Schedule_Position_Slots
                 WHERE SPS_SPO_Id = @SPO_id AND SPS_SLO_Id = @SLO_id ORDER BY SPS_Id LIMIT 1), 0) AS SPS_id;
