-- Returns in @SPO_id the schedule position that holds predefined slot @Predefined_Slot_Id (0 when none).
SELECT COALESCE((SELECT SPS_SPO_Id FROM Schedule_Position_Slots
                 WHERE SPS_SLO_Id = @Predefined_Slot_Id ORDER BY SPS_Id LIMIT 1), 0) AS SPO_id;
