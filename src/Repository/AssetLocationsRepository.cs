/*
 * Looks up asset locations through the shared DataLayer, behind a lazily created
 * IAssetLocationsRepository instance. Whether a code exists is answered by loading the record by
 * its key. Name uniqueness and the full list use parameterised SQL fragments ordered by ASL_Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Logging;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AssetLocationsRepository : IAssetLocationsRepository
    {
        static volatile IAssetLocationsRepository instance;
        static object syncRoot = new Object();

        private AssetLocationsRepository() { }

        public static IAssetLocationsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AssetLocationsRepository();
                    }
                }
                return instance;
            }
            // The setter swaps in any IAssetLocationsRepository without taking the lock, so later
            // reads of Instance return that object instead of creating one.
            set { instance = value; }
        }


        public bool CheckCodeExists(string code)
        {
            // Existence is decided by constructing the business object from the code and asking
            // whether it holds data, rather than by counting rows.
            AssetLocations obj = new AssetLocations(code);
            return obj.HasData();
        }

        public bool CheckNameExists(string code, string name)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("name", (object)name, DataParameter.ParamDirection.Input));
            // The record with this code is left out so that it does not clash with itself; any
            // other row with the same name returns true.
            whereStr = "WHERE ASL_Code <> @code AND ASL_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<AssetLocationsDTO>(null, whereStr, null, paraList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public List<AssetLocations> GetListAllAssetLocations()
        {
            string whereStr;
            whereStr = "ORDER BY ASL_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<AssetLocationsDTO>(null, null, whereStr, null).Wrap();
        }
    }
}
