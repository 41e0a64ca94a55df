/*
 * Flat grid row for a training record: names under the STR, TCP, TRL and TRT prefixes, a trainer,
 * text and background colour strings and an optional one-character indicator.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    public interface ITrainingRecordsGridDTO
    {
        string STR_Name { get; set; }
        string TCP_Background_Colour { get; set; }
        Nullable<char> TCP_Indicator_Text { get; set; }
        string TCP_Name { get; set; }
        string TCP_Text_Colour { get; set; }
        string TRL_Name { get; set; }
        string TRT_Name { get; set; }
        string Trainer { get; set; }
    }
}
