using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Job sequences, their order and the terminals they use.
    /// </summary>
    public interface ISequencesRepository
    {
        /// <summary>
        /// Takes an id with the code, so a sequence's own id can be given.
        /// </summary>
        bool CheckSequencesCodeExists(int id, string code);

        /// <summary>
        /// Checks use of a terminal code by sequences, given a sequence id.
        /// </summary>
        bool CheckSequencesTerminalExists(int id, string terminalCode);

        /// <summary>
        /// Returns the next sequence number for the job.
        /// </summary>
        int GetNextSequenceNumberForJob(int jobId);
        /// <summary>
        /// Renumbers the job's sequences.
        /// </summary>
        void SequencesResequence(int jobId);

        /// <summary>
        /// Swaps the positions of two sequences.
        /// </summary>
        void SequencesSwapSequence(int seqId1, int seqId2);

        /// <summary>
        /// Filters by id and by a single-character job rate type.
        /// </summary>
        List<Sequences> GetSequencesByIdAndJobRateType(int id, char rateType);

        /// <summary>
        /// Gets the list of Sequences for JobId
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        List<SequencesJobsGrid> GetListSequencesForJob(int jobId);

        /// <summary>
        /// Returns whether or not the terminal exists in table terminals
        /// </summary>
        /// <param name="terminalCode">the terminal code to look for</param>
        /// <returns>whether or not the terminal exists</returns>
        bool CheckTerminalExists(string terminalCode);

        /// <summary>
        /// Returns the terminal and sequence details for the employee Job.
        /// </summary>
        /// <param name="clockNumber">the clock no for which to retrieve the associated job, and the terminal code referenced</param>
        /// <param name="terminalNumber">And to get the terminal details for</param>
        /// <returns>The Terminal details and sequence code referenced in the Employee Job</returns>
        Sequences GetTerminalForEmployeeJobSequences(int clockNumber, string terminalNumber);
    }
}
