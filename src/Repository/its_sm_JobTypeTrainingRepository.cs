/*
 * Fetches the trainings of a job type's training templates by calling one stored procedure with
 * the job type code, then wraps the DTO rows as the business type. One shared instance, built on
 * first access to Instance under double-checked locking, serves all callers unless the setter
 * replaces it.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class its_sm_JobTypeTrainingRepository : Iits_sm_JobTypeTrainingRepository {
        private static volatile Iits_sm_JobTypeTrainingRepository instance;

        private its_sm_JobTypeTrainingRepository() {
        }

        public static Iits_sm_JobTypeTrainingRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new its_sm_JobTypeTrainingRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        /// <summary>
        /// The trainings in the training templates of the job type code, once per company each is
        /// linked to, by name.
        /// </summary>
        public List<its_sm_JobTypeTraining> GetListJobTrainingType(int code)
        {
            List<DataParameter> parms = new List<DataParameter>();
            // The code is sent as it stands under the name Code. Nothing here checks it, so a code
            // that matches no job type is passed through unchanged.
            parms.Add(new DataParameter("Code", code));

            List<its_sm_JobTypeTrainingDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<its_sm_JobTypeTrainingDTO>("its_sm_JobTypeTraining", parms.ToArray());

            return list.Wrap<its_sm_JobTypeTraining>();
        }
    }
}
