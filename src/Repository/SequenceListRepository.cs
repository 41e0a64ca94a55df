/*
 * Checks sequence list descriptions for clashes and lists all sequence lists through the shared
 * DataLayer, wrapping the rows as business objects. One lazily created instance is shared, and the
 * Instance setter can replace it.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
	public sealed class SequenceListRepository : ISequenceListRepository
    {
        static object syncRoot = new object();
        static volatile ISequenceListRepository instance;

        private SequenceListRepository()
        {
             
        }

		public static ISequenceListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SequenceListRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller; setting null makes the next get
            // build a new one.
            set { instance = value; }
        }
		
		
		#region Public Are Methods ------------------------------------------------------------
		public bool CheckSequenceListNameExists(int id, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // The name is compared with SEL_Description, and the row with the given id is
            // excluded; true when any other list already uses the description.
            string criteria = "WHERE SEL_Id <> @id " +
                "AND SEL_Description = @name";

            int count = DataLayer.GetDataLayer.GetCount<SequenceListDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public List<SequenceList> GetListSequenceListAll()
		{
		    // Every sequence list, sorted by description.
		    string criteria = "ORDER BY SEL_Description ASC";

            return DataLayer.GetDataLayer.GetObjectList<SequenceListDTO>(null, null, criteria, null).Wrap();
        }

        #endregion

    }
}
