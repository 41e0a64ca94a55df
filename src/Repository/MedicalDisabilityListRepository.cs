/*
 * Stores which disabilities belong to a medical record as MedicalDisabilityList rows, each pairing
 * MDL_MED_Code with MDL_DBL_Code. AddMedicalDisabilityList saves one pair.
 * GetListMedicalDisabilityListByMedicalCode reads every pair for a medical code, wrapped as
 * business objects, and DeleteMedicalDisabilityListByMedicalCode removes them all in one delete.
 * Adding alone only appends, so replacing a record's disabilities takes a delete by medical code
 * followed by one add per disability.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class MedicalDisabilityListRepository : IMedicalDisabilityListRepository
    {
        /// <summary>
        /// Shared repository instance; it is volatile so the unlocked check in the getter reads a
        /// fully published object.
        /// </summary>
        private static volatile IMedicalDisabilityListRepository instance;
        private static object syncRoot = new Object();

        private MedicalDisabilityListRepository() { }

        public static IMedicalDisabilityListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new MedicalDisabilityListRepository();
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
        /// Adds the medical disability list.
        /// </summary>
        /// <param name="medicalCode"></param>
        /// <param name="disabilityCode">The disability code.</param>
        public void AddMedicalDisabilityList(int medicalCode, int disabilityCode)
        {
            // Builds a new business object and saves it straight away, with no check for a pair
            // that already exists.
            Business.MedicalDisabilityList m = new Business.MedicalDisabilityList();

            m.data.MDL_MED_Code = medicalCode;
            m.data.MDL_DBL_Code = disabilityCode;
            m.data.Save();
        }

        /// <summary>
        /// Gets the list all medical disability list by medical code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public List<Business.MedicalDisabilityList> GetListMedicalDisabilityListByMedicalCode(int code)
        {
            // Define the parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            // Filters only on the medical side, so the result lists each disability linked to that
            // medical record, one business object per stored row.
            String whereClause = "WHERE MDL_MED_Code = @code";


            // Function to return List<MedicalDisabilityList> by encapsulating MedicalDisabilityListDTO
            Func<List<MedicalDisabilityListDTO>, List<MedicalDisabilityList>> wrap =
                obj => obj.Wrap(MedicalDisabilityListDTO => new MedicalDisabilityList(MedicalDisabilityListDTO));

            return wrap(DataLayer.GetDataLayer.GetObjectList<MedicalDisabilityListDTO>(null, null, whereClause, null, parameters.ToArray()));
        }

        /// <summary>
        /// Deletes the medical disability list by medical code.
        /// </summary>
        /// <param name="code">The code.</param>
        public void DeleteMedicalDisabilityListByMedicalCode(int code)
        {
            // Define the parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            String whereClause = "WHERE MDL_MED_Code = @code";

            // Removes every link row of the medical code; the medical records and disability
            // records themselves are untouched.
            DataLayer.GetDataLayer.DeleteObject<MedicalDisabilityListDTO>(null, null, null, whereClause, null, parameters.ToArray());

        }
    }
}
