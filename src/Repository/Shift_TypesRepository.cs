/*
 * Answers shift-type questions used for validation and listing: whether a code exists, whether
 * another code already uses a description, and the full list sorted by description. As in
 * Shift_RecordsRepository, the single instance is created lazily under a lock on first access to
 * Instance and can be replaced through its setter.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

#nullable disable
namespace iTimeBusinessLayer.Repository
{
    public sealed class Shift_TypesRepository : IShift_TypesRepository
    {
        private static object syncRoot = new Object();
        private static volatile IShift_TypesRepository instance;

        private Shift_TypesRepository() { }

        public static IShift_TypesRepository Instance
        {
            get
            {
                if(instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null)
                            instance = new Shift_TypesRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// True when a Shift_Types built for the code finds stored data.
        /// </summary>
        public bool CheckShift_TypesCodeExists(string code)
        {
            if(new Shift_Types(code).HasData())
                return true;

            return false;
        }

        public bool CheckShift_TypesNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // Excludes the row with the given code, so a type keeping its own description is no
            // clash; any other type with that description gives true.
            string where = "WHERE STY_Code <> @code AND STY_Description = @name";

            if(DataLayer.GetDataLayer.GetCount<Shift_TypesDTO>(null, where, null, parameters.ToArray()) != 0)
                return true;

            return false;
        }

        public List<Shift_Types> GetListAllShift_Types()
        {
            var orderBy = "ORDER BY STY_Description ASC";

            return DataLayer.GetDataLayer.GetObjectList<Shift_TypesDTO>(null, null, orderBy, null).Wrap();
        }
    }
}
