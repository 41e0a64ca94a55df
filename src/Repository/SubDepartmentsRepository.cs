/*
 * Reads sub department rows, keyed by string codes, through the shared data layer via one lazily
 * created repository object whose Instance setter accepts any ISubDepartmentsRepository. Listing
 * all rows sorts by code, listing by department sorts by name, and two checks report whether a
 * code or a name is already in use.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SubDepartmentsRepository : ISubDepartmentsRepository
    {
        private static volatile ISubDepartmentsRepository instance;
        private static object syncRoot = new object();

        private SubDepartmentsRepository() { }

        public static ISubDepartmentsRepository Instance
        {
            get
            {
                // Double-checked: the outer test avoids locking once the object exists, and the
                // inner one, under syncRoot, stops a second construction.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SubDepartmentsRepository();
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
        /// All.
        public List<SubDepartments> GetListAllSubDepartments()
        {
            // The custom text holds only an ORDER BY clause, so no rows are filtered out.
            string SortOrder = "ORDER BY SDP_Code ASC";

            return (List<SubDepartments>)DataLayer.GetDataLayer.GetObjectList<SubDepartmentsDTO>(customSQLString: SortOrder).Wrap<SubDepartmentsDTO>();
        }
        public bool CheckSubDepartmentsCodeExists(string code)
        {
            // Runs no query of its own here; it builds a SubDepartments from the code and returns
            // whatever HasData reports.
            return new SubDepartments(code).HasData();
            
        }
        /// <summary>
        /// Checks the name of the sub departments for duplicate before insert or update
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckSubDepartmentsNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            // Codes are strings here, so the <> test compares text: with code D1 and name Stores,
            // only rows other than D1 that are named Stores count.
            string sqlFilter = "WHERE SDP_Code <> @code AND SDP_Name = @name";
            int result = DataLayer.GetDataLayer.GetCount<SubDepartmentsDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray());
            if( result> 0)
            {
                return true;
            }
            return false;
        }

        public List<SubDepartments> GetListSubDepartmentsByDepartment(string department)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("department", department));
            // The department code is bound as @department and matched against SDP_DEP_Code, with
            // the results ordered by SDP_Name.
            string sqlFilter = "WHERE SDP_DEP_Code = @department " +
                "ORDER BY SDP_Name ASC";
            return (List<SubDepartments>)DataLayer.GetDataLayer.GetObjectList<SubDepartmentsDTO>(customSQLString: sqlFilter, parameters: parameters.ToArray()).Wrap<SubDepartmentsDTO>();
        }
    }
}
