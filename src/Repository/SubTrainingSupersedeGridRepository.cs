using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton SubTrainingSupersedeGridRepository class to provide the abstract data access for a SubTrainingSupersedeGrid. 
    /// The functionallity in this class, will allow you to get the list of SubTrainingSupersedeGrids, or find a specific SubTrainingSupersedeGrid based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class SubTrainingSupersedeGridRepository : ISubTrainingSupersedeGridRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile ISubTrainingSupersedeGridRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private SubTrainingSupersedeGridRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static ISubTrainingSupersedeGridRepository Instance
        {
            get
            {
                // The unlocked check skips taking the lock once the instance exists; the volatile
                // field keeps a half-built instance from being seen.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                            instance = new SubTrainingSupersedeGridRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another ISubTrainingSupersedeGridRepository; it is
            // not locked, so set it before first use.
            set => instance = value;
        }
        #endregion

        #region Data Methods

        public List<SubTrainingSupersedeGrid> GetListSubTrainingTypesSuperseded(int code, int subcode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("subcode", subcode));

            // The first half lists codes that subcode already supersedes, with Ticked set to 1.
            // The second half lists the other sub trainings of the same training code with Ticked
            // set to 0. The second half leaves out subcode itself, so a sub training is never
            // offered as superseding itself, and UNION drops duplicate rows.
            string query = "SELECT LST_Supersede_Code, STR_Name, 1 As Ticked " +
                                       "FROM Link_STR_Supersession " +
                                       "LEFT OUTER JOIN [SUB TRAINING LIST] ON LST_Supersede_Code = STR_Code " +
                                       "WHERE LST_STR_Code = @subcode AND STR_TRL_Code = @code " +
                                       "UNION " +
                                       "SELECT STR_Code, STR_Name, 0 As Ticked " +
                                       "FROM [SUB TRAINING LIST] " +
                                       "LEFT OUTER JOIN Link_STR_Supersession ON LST_Supersede_Code = STR_Code AND LST_STR_Code = @subcode " +
                                       "WHERE LST_Supersede_Code Is Null AND STR_Code <> @subcode AND STR_TRL_Code = @code ORDER BY STR_Name";

            return (List<SubTrainingSupersedeGrid>)DataLayer.GetDataLayer.GetObjectListFromSQL<SubTrainingSupersedeGridDTO>(null, query, null, parameters.ToArray()).Wrap();
        }

        #endregion
    }
}
