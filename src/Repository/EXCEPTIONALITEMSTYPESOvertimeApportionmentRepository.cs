using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for exceptional item types with the overtime apportioned to them; the
    /// setter lets callers replace the instance.
    /// </summary>
    public sealed class EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository : IEXCEPTIONALITEMSTYPESOvertimeApportionmentRepository
    {
        private static volatile IEXCEPTIONALITEMSTYPESOvertimeApportionmentRepository instance;
        private static object syncRoot = new object();

        private EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository() { }

        public static IEXCEPTIONALITEMSTYPESOvertimeApportionmentRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Every exceptional item type, by name, with OTA_Time the minutes of overtime row id
        /// (OTA_OTD_Code) apportioned to it as splits of this OTA_Type ('E' for extra pay items);
        /// an apportionment row reaches its item type through the extra pay record it made
        /// (OTA_Type_Id). A type with no such split gets 0.
        /// </summary>
        public List<EXCEPTIONALITEMSTYPESOvertimeApportionment> GetListForIdAndType(int id, string type)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("type", type));

            string query = "SELECT [EXCEPTIONAL ITEMS TYPES].*, " +
                "ISNULL((SELECT SUM(OTA_Time) FROM [Overtime Apportionment] " +
                "INNER JOIN [EXCEPTIONAL RECORDS] ON EXR_ID = OTA_Type_Id " +
                "WHERE OTA_OTD_Code = @id AND OTA_Type = @type AND EXR_EXI_Code = EXI_Code), 0) AS OTA_Time " +
                "FROM [EXCEPTIONAL ITEMS TYPES] ORDER BY EXI_Name";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO>(null, query, null, parameters.ToArray()).Wrap<EXCEPTIONALITEMSTYPESOvertimeApportionment>();
        }
    }
}
