/*
 * Queries and updates the Sequences table. It checks that a sequence's code and terminal code are
 * unique, keeps each job's sequence numbers in order, and runs lookups that pair sequences with
 * jobs, sequence-list entries and employees. Numbering works across a job's rows:
 * GetNextSequenceNumberForJob gives the highest number plus one, SequencesSwapSequence exchanges
 * two numbers, and SequencesResequence closes gaps back to 1..n. Each method builds a parameter
 * list and either a SQL fragment or a full statement, then passes them to the shared data layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sequences Repository
    /// </summary>
    public sealed class SequencesRepository : ISequencesRepository
    {
        #region Singleton initialization
        private static volatile ISequencesRepository instance;
        private static object syncRoot = new Object();

        private SequencesRepository() { }

        public static ISequencesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SequencesRepository();
                        }
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns true when a different sequence already uses this code. The sequence being edited
        /// is excluded, so it may keep its own code, and an id that no row has checks every row.
        /// </summary>
        public bool CheckSequencesCodeExists(int id, string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("code", code));
            string where = "WHERE SEQ_Id <> @id AND SEQ_Code = @code";
            if (DataLayer.GetDataLayer.GetCount<SequencesDTO>(null, where, null, parameters.ToArray()) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as the code check, applied to terminal codes, again excluding the sequence
        /// with this id.
        /// </summary>
        public bool CheckSequencesTerminalExists(int id, string terminalCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("terminalCode", terminalCode));
            string where = "WHERE SEQ_Id <> @id AND SEQ_Terminal_Code = @terminalCode";
            if (DataLayer.GetDataLayer.GetCount<SequencesDTO>(null, where, null, parameters.ToArray()) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// No row is excluded here, so a sequence's own terminal code counts as a match.
        /// </summary>
        public bool CheckTerminalExists(string terminalCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("terminalCode", terminalCode));
            string where = "WHERE SEQ_Terminal_Code = @terminalCode";
            if (DataLayer.GetDataLayer.GetCount<SequencesDTO>(null, where, null, parameters.ToArray()) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sorts the job's rows by SEQ_No in descending order and takes the first one, then adds
        /// one. For example, numbers 1, 2 and 5 give 6. A job with no sequences yields null and
        /// gets 1.
        /// </summary>
        public int GetNextSequenceNumberForJob(int jobId)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", jobId));
            string where = "WHERE SEQ_JOB_Id = @id ORDER BY SEQ_No DESC";
            SequencesDTO data = DataLayer.GetDataLayer.GetObject<SequencesDTO>(null, (ConnectionShuttle)null, (string)null, where, null, parameters.ToArray());
            if (data == null)
                return 1;
            else
                return (int)data.SEQ_No + 1;
        }

        /// <summary>
        /// Keeps the first number in tmpId before it is overwritten. For example, A at 3 and B at 4
        /// end with A at 4 and B at 3. The two rows are saved one after the other as separate
        /// saves.
        /// </summary>
        public void SequencesSwapSequence(int seqId1, int seqId2)
        {
            SequencesDTO data1 = DataLayer.GetDataLayer.GetObject<SequencesDTO>(seqId1);
            SequencesDTO data2 = DataLayer.GetDataLayer.GetObject<SequencesDTO>(seqId2);
            int tmpId = (int)data1.SEQ_No;
            data1.SEQ_No = data2.SEQ_No;
            data1.Save();
            data2.SEQ_No = tmpId;
            data2.Save();
        }

        public void SequencesResequence(int jobId)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", jobId));
            string where = "WHERE SEQ_JOB_Id = @id ORDER BY SEQ_No ASC";
            // Rows are loaded in their current SEQ_No order, so their relative order survives the
            // renumbering.
            List<Sequences> sequences = DataLayer.GetDataLayer.GetObjectList<SequencesDTO>((ConnectionShuttle)null, (string)null, where, null, parameters.ToArray()).Wrap();
            // Renumbers from 1 with no gaps, so numbers 2, 5 and 9 become 1, 2 and 3. Every row is
            // saved, including rows whose number did not change.
            int seqNo = 1;
            foreach (Sequences sequence in sequences)
            {
                sequence.data.SEQ_No = seqNo;
                sequence.data.Save();
                seqNo++;
            }
        }

        /// <summary>
        /// The EXISTS subquery keeps the sequence with this id only when its job's JOB_RateType
        /// equals rateType. If the job has another rate type, the returned list is empty.
        /// </summary>
        public List<Sequences> GetSequencesByIdAndJobRateType(int id, char rateType)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("rateType", rateType));
            string query = "SELECT * FROM Sequences WHERE EXISTS (SELECT JOB_Id FROM Jobs WHERE JOB_Id = Sequences.SEQ_JOB_Id AND JOB_RateType = @rateType) AND SEQ_Id = @id";
            List<Sequences> sequences = DataLayer.GetDataLayer.GetObjectListFromSQL<SequencesDTO>(null, query, null, parameters.ToArray()).Wrap();
            return sequences;
        }

        public List<iTimeBusinessLayer.Business.SequencesJobsGrid> GetListSequencesForJob(int jobId)
        {
            List<DataParameter> parameters = new List<DataParameter>() { new DataParameter("jobId", jobId) };
            // Keeps only sequences whose terminal code is numeric and not '0'. CC_Name is selected
            // as NULL in place of a cost-centre join, unlike GetListSequencesJobsGridForJobId.
            string query = "SELECT Sequences.*, SEL_Description, NULL AS CC_Name FROM Sequences, [Sequence List]" +
                            " WHERE ISNUMERIC(SEQ_Terminal_Code) = 1 AND SEQ_Terminal_Code <> '0'" +
                            " AND SEQ_SEL_Id = SEL_Id AND SEQ_JOB_Id = @jobId" +
                            " ORDER BY SEQ_No";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<SequencesJobsGridDTO>(null, query, null, parameters.ToArray()).Wrap();
        }

        public Sequences GetTerminalForEmployeeJobSequences(int clockNumber, string terminalNumber)
        {
            string sql;
            List<DataParameter> parameters = new List<DataParameter>();
            // With a terminal number, matches the sequence on that terminal whose job is linked
            // through Link_CMP2JOB to the company of the employee with this clock number.
            if (!string.IsNullOrEmpty(terminalNumber))
            {
                parameters.Add(new DataParameter("clockNumber", clockNumber));
                parameters.Add(new DataParameter("terminalcode", terminalNumber));
                sql = " INNER JOIN Link_CMP2JOB L on Sequences.SEQ_JOB_Id = L.LC2JOB_JOB_ID" +
                      " INNER JOIN Employees E on E.EMP_CMP_Code = L.LC2JOB_CMP_Code where Sequences.SEQ_Terminal_Code = @terminalcode AND E.EMP_ClockNumber = @clockNumber";
            }
            else
            {
                parameters.Add(new DataParameter("clockNumber", clockNumber));
                // Without a terminal number, uses the sequence named by the employee's
                // EMP_SEQ_Id1. The terminal-code filter also drops employee rows that the outer
                // join left without a sequence, because their SEQ_Terminal_Code is NULL.
                sql = " RIGHT OUTER JOIN Employees ON SEQ_Id = EMP_SEQ_Id1 WHERE EMP_ClockNumber = @clockNumber AND ISNUMERIC(SEQ_Terminal_Code) = 1 AND SEQ_Terminal_Code <> '0'";
            }
            Sequences sequence = DataLayer.GetDataLayer.GetObject<SequencesDTO>(null, (ConnectionShuttle)null, (string)null, sql, null, parameters.ToArray()).Wrap();
            return sequence;
        }
    }
}
