/*
 * Reads and checks entries of the Lookups table, where rows of many kinds share one table and are
 * told apart by LOOK_Type. Each row has a display LOOK_Value and a per-type LOOK_Number. Most
 * methods build named DataParameter values and a WHERE text, pass them to the shared data layer,
 * and wrap the returned DTOs in Lookups business objects. Company-scoped reads join through
 * Link_CMP2LOOK, and the authorised company list comes from
 * CompaniesGroupsOrganisationsRepository. The training-template read also joins the Training
 * Template table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class LookupsRepository : ILookupsRepository
    {
        private static volatile ILookupsRepository instance;
        private static object syncRoot = new Object();

        private LookupsRepository() { }

        public static ILookupsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new LookupsRepository();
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
        /// Returns true when another lookup of the same type already uses the name. Rows with the
        /// given code are left out, so a record being edited does not clash with its own current
        /// value, while a code that no row has checks all of them.
        /// </summary>
        public bool CheckLookupsNameExists(int code, string type, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("type", type));
            parameters.Add(new DataParameter("name", name));

            string wherestr = "WHERE Look_Code <> @code AND LOOK_Type = @type AND LOOK_Value = @name";
            int count = DataLayer.GetDataLayer.GetCount<LookupsDTO>(null, wherestr, null, parameters.ToArray());

            if (count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Gets the lookups next number.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public int GetLookupsNextNumber(String type)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("type", type));

            // Sorting by LOOK_Number descending puts the highest number of the type first. If the
            // highest stored for a type is 7, the method returns 8, and a type with no rows yet
            // starts at 1.
            String whereClause = "WHERE LOOK_Type = @type ORDER BY LOOK_Number DESC";

            LookupsDTO obj = DataLayer.GetDataLayer.GetObject<LookupsDTO>(null, null, null, whereClause, null, parameters.ToArray());

            if (obj == null)
                return 1;
            else
                return obj.LOOK_Number.Value + 1;
        }

        /// <summary>
        /// Gets the list lookups for authorised companies.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public List<Lookups> GetListLookupsForAuthorisedCompanies(string type)
        {
            // First check if authorised
            String authorisedInList = CompaniesGroupsOrganisationsRepository.Instance.GetAuthorisedINListNoCMPForUserName();

            // Define the joins
            List<JoinParameters> joinParameters = new List<JoinParameters>();
            // Left join from each lookup to its company links. The IN filter on LC2LK_CMP_Code
            // then keeps only rows whose link names an authorised company, so lookups with no link
            // row fall out.
            joinParameters.Add(new JoinParameters(
                "Lookups",
                "Look_Code",
                "Link_CMP2LOOK",
                "LC2LK_LOOK_Code",
                JoinParameters.JoinType.LeftJoin));

            // Define the parameters
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("type", type));

            // Define the clause
            string wherestr =
                "WHERE LOOK_Type = @type" +
                " AND LC2LK_CMP_Code IN (" + authorisedInList + ")" +
                " ORDER BY LOOK_Value ASC";


            // Function to return List<Lookups> by encapsulating LookupsDTO
            Func<List<LookupsDTO>, List<Lookups>> wrap =
                obj => obj.Wrap(LookupsDTO => new Lookups(LookupsDTO));

            // A lookup linked to several authorised companies comes back once per link, so
            // grouping by Look_Code and taking the first row keeps one copy of each. For example,
            // lookup 12 linked to two authorised companies yields two rows and then one. GroupBy
            // keeps groups in order of first appearance, which preserves the LOOK_Value sort.
            return
                wrap(DataLayer.GetDataLayer.GetObjectListJoin<LookupsDTO>(null, null, wherestr, joinParameters, null, parameters.ToArray())
                .GroupBy(x => x.Look_Code)
                .Select(x => x.FirstOrDefault())
                .ToList());
        }
        
        /// <summary>
        /// Gets the list all lookups for type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public List<Lookups> GetListAllLookupsForType(string type)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("type", type));

            String whereClause = "WHERE LOOK_Type = @type ORDER BY LOOK_Value ASC";

            // Function to return List<Lookups> by encapsulating LookupsDTO
            Func<List<LookupsDTO>, List<Lookups>> wrap =
                obj => obj.Wrap(LookupsDTO => new Lookups(LookupsDTO));

            return wrap(DataLayer.GetDataLayer.GetObjectList<LookupsDTO>(null, null, whereClause, null, parameters.ToArray()));
        }

        public String GetEmployeeJobType(String type, int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("type", type));
            parameters.Add(new DataParameter("code", code));

            // Matches on LOOK_Number, the per-type number, not on Look_Code; an empty string is
            // returned when no row matches.
            String whereClause = "WHERE LOOK_Type = @type AND LOOK_Number = @code";

            var lookup = DataLayer.GetDataLayer.GetObject<LookupsDTO>(null, null, null, whereClause, null, parameters.ToArray());

            if (lookup != null)
            {
                return lookup.LOOK_Value;
            }

            return "";
        }

        public Tuple<int, String> GetTrainingTemplateLookupJobType(String companycode, int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("companycode", companycode));
            parameters.Add(new DataParameter("code", code));

            List<JoinParameters> JoinParameter = new List<JoinParameters>();
            // The first join links the lookup to the template whose TPT_JobType_Code points at it.
            // The second brings in the company links so the where clause can restrict the result
            // to one company.
            JoinParameter.Add(
                new JoinParameters("Lookups",
                    "Look_Code",
                    "Training Template",
                    "TPT_JobType_Code",
                    JoinParameters.JoinType.LeftJoin));
            JoinParameter.Add(
                new JoinParameters("Lookups",
                    "Look_Code",
                    "Link_CMP2LOOK",
                    "LC2LK_Look_Code",
                    JoinParameters.JoinType.LeftJoin));

            String whereClause = "WHERE LC2LK_CMP_Code = @companycode AND TPT_Code = @code";

            // If nothing matches, null is returned.
            var lookupDto = DataLayer.GetDataLayer.GetObjectJoin<LookupsDTO>(null, null, JoinParameter, whereClause, null, parameters.ToArray());
            if (lookupDto == null)
                return null;
            Lookups lookups = lookupDto.Wrap(dto => new Lookups(dto));
            // Returns the lookup's per-type number together with its display value.
            return new Tuple<int, String> (lookups.data.LOOK_Number.Value, lookups.data.LOOK_Value);
        }

        public List<Lookups> GetRandomTipOfTheDay()
        {
            // TOP 1 with ORDER BY NEWID() shuffles the Tip rows and keeps one, so the list holds
            // at most one tip and each call may return a different one.
            String sql = "SELECT TOP 1 * FROM Lookups WHERE LOOK_Type = 'Tip' ORDER BY NEWID()";

            Func<List<LookupsDTO>, List<Lookups>> wrap =
                obj => obj.Wrap(lookupsDTO => new Lookups(lookupsDTO));
            return wrap(DataLayer.GetDataLayer.GetObjectListFromSQL<LookupsDTO>(null, sql, null));
        }
    }
}
