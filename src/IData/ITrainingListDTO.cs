/*
 * Declares a training list entry with ten custom text slots. Duration, TCP code, training cycle
 * and TRT code are each paired with a non-nullable char _Enforce member.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingListDTO
    {
        int TRL_Code { get; set; }
        /// <summary>
        /// The custom members are sorted by name as text, so TRL_Custom10 comes second. Index-based
        /// code should build names from 1 to 10.
        /// </summary>
        string TRL_Custom1 { get; set; }
        string TRL_Custom10 { get; set; }
        string TRL_Custom2 { get; set; }
        string TRL_Custom3 { get; set; }
        string TRL_Custom4 { get; set; }
        string TRL_Custom5 { get; set; }
        string TRL_Custom6 { get; set; }
        string TRL_Custom7 { get; set; }
        string TRL_Custom8 { get; set; }
        string TRL_Custom9 { get; set; }
        /// <summary>
        /// TRL_Duration is a string, not a number or TimeSpan.
        /// </summary>
        string TRL_Duration { get; set; }
        char TRL_Duration_Enforce { get; set; }
        string TRL_Name { get; set; }
        int TRL_RsaAvailability { get; set; }
        string TRL_TCP_Code { get; set; }
        char TRL_TCP_Enforce { get; set; }
        string TRL_Training_Cycle { get; set; }
        char TRL_Training_Cycle_Enforce { get; set; }
        string TRL_TRT_Code { get; set; }
        char TRL_TRT_Enforce { get; set; }
    }
}
