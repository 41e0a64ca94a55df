/*
 * Lazily created shared repositories for discipline list records, plus an empty discipline
 * repository built the same way. Each query builds a list of bound parameters and a text fragment
 * holding the filter and ordering. That fragment goes to DataLayer.GetDataLayer, and Wrap turns
 * the returned records into business objects. The Instance setter lets the shared discipline list
 * repository be swapped for another implementation.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Data;
    using welrobex.Common.Data;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class DisciplineListRepository : IDisciplineListRepository
    {
        /// <summary>
        /// Marked volatile so the unlocked first check in Instance reads the published reference
        /// and never a stale one.
        /// </summary>
        private static volatile IDisciplineListRepository instance;
        private static object syncRoot = new object();

        private DisciplineListRepository()
        {
        }

        public static IDisciplineListRepository Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once an instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DisciplineListRepository();
                        }
                    }
                }
                return instance;
            }

            // Assigns without taking the lock; setting null makes the next read build a fresh
            // repository.
            set { instance = value; }
        }

        /// <summary>
        /// True only when a record with a different code already uses the name, so a record can
        /// keep its own name: checking code 5 with "X", where only code 5 holds "X", counts 0 and
        /// returns false.
        /// </summary>
        public bool CheckDisciplineListNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            string strWhere = "WHERE DIL_Code <> @code AND" +
                    " DIL_Name = @name";
            if ((DataLayer.GetDataLayer.GetCount<DisciplineListDTO>(null, strWhere, null, parameters.ToArray()) == 0))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// This gets the DisciplineList objects for the given company code
        /// </summary>
        public List<Business.DisciplineList> GetListDisciplineListForCompany(string code)
        {
            //List
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            List<JoinParameters> joinParameters = new List<JoinParameters>();
            // The inner join to the company link table keeps only discipline lists that have a
            // link row for the company.
            joinParameters.Add(new JoinParameters("Discipline List", "DIL_Code", "Link_CMP2DIL", "LC2DIL_DIL_Code", JoinParameters.JoinType.InnerJoin));
            string strWhere = "WHERE LC2DIL_CMP_Code = @code ORDER BY DIL_Name";
            return DataLayer.GetDataLayer.GetObjectListJoin<DisciplineListDTO>(null, null, strWhere, joinParameters, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// This gets all DisciplineList
        /// </summary>
        public List<Business.DisciplineList> GetListAllDisciplineList()
        {
            //List
            string strWhere = "ORDER BY DIL_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<DisciplineListDTO>(null, null, strWhere, null, new List<DataParameter>().ToArray()).Wrap();
        }

    }
    /// <summary>
    /// Only exposes a lazily created instance, with no setter and no queries.
    /// </summary>
    public sealed class DisciplineRepository
    {
        private static volatile DisciplineRepository instance;
        private static object syncRoot = new object();

        private DisciplineRepository()
        {
        }

        public static DisciplineRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DisciplineRepository();
                        }
                    }
                }
                return instance;
            }
        }

    }
}
