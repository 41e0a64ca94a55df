/*
 * Checks and lists the note types held in Note_Type, where a string NTY_Code identifies each type
 * and NTY_Description names it. One shared instance serves all callers. The two check methods
 * count matching rows through the data layer and report whether any exist, and the list method
 * returns every type sorted by description.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Note_TypeRepository : INote_TypeRepository
    {
        private static volatile INote_TypeRepository instance;
        private static Object syncRoot = new Object();

        private Note_TypeRepository() { }

        public static INote_TypeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Note_TypeRepository();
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
        /// Counts rows with exactly this code; any count above zero means the code is taken.
        /// </summary>
        public bool CheckNote_TypeCodeExists(String code)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("code", code));
            string wherestr = "WHERE NTY_Code = @code";

            int count = DataLayer.GetDataLayer.GetCount<Note_TypeDTO>(null, wherestr, null, parameters.ToArray());

            if (count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Leaves out the row with the given code, so a type keeping its own description is not a
        /// clash; any other type with that description makes the result true.
        /// </summary>
        public bool CheckNote_TypeNameExists(String code, String name)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            string wherestr = "WHERE NTY_Code <> @code AND NTY_Description = @name";

            int count = DataLayer.GetDataLayer.GetCount<Note_TypeDTO>(null, wherestr, null, parameters.ToArray());

            if (count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Gets the list all _ note _ type.
        /// </summary>
        /// <returns></returns>
        public List<Note_Type> GetListAllNote_Type()
        {
            // Only ordering is supplied, so every note type is returned, sorted by description.
            string wherestr = "ORDER BY NTY_Description ASC";

            Func<List<Note_TypeDTO>, List<Note_Type>> wrap =
                obj => obj.Wrap(NTY_ => new Note_Type(NTY_));

            return wrap(DataLayer.GetDataLayer.GetObjectList<Note_TypeDTO>(null, null, wherestr, null, new DataParameter[] { }));

        }
    }
}
