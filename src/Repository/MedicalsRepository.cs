/*
 * Answers two questions about the Medicals table through one shared repository instance: whether a
 * name is already taken by another record, and what the full list of records is, sorted by name.
 * Both calls go to the shared data layer, and list results come back as Medicals business objects
 * wrapping each DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class MedicalsRepository : IMedicalsRepository
    {
        private static volatile IMedicalsRepository instance;
        private static object syncRoot = new Object();

        private MedicalsRepository() { }

        public static IMedicalsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new MedicalsRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Returns true when any record other than the one with this code has the name, so saving a
        /// record under its own current name does not count as a clash.
        /// </summary>
        public bool CheckMedicalsNameExists(int code, String name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));

            string wherestr = "WHERE MED_Code <> @code AND MED_Name = @name";
            int count = DataLayer.GetDataLayer.GetCount<MedicalsDTO>(null, wherestr, null, parameters.ToArray());

            if (count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Gets the list all Medicals.
        /// </summary>
        /// <returns></returns>
        public List<Medicals> GetListAllMedicals()
        {
            // The clause carries only an ORDER BY, so no row is filtered out, and an empty
            // parameter array is passed.
            String sql = "ORDER BY MED_Name ASC";

            // Function to return List<Medicals> by encapsulating MedicalsDTO
            Func<List<MedicalsDTO>, List<Medicals>> wrap =
                obj => obj.Wrap(MedicalsDTO => new Medicals(MedicalsDTO));

            return wrap(DataLayer.GetDataLayer.GetObjectList<MedicalsDTO>(null, null, sql, null, new DataParameter[] { }));
        }
    }
}
