/*
 * Checks whether an asset badge is already held by another asset. The repository is exposed as a
 * single lazily created instance that callers can replace.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeLanguage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AssetsRepository : IAssetsRepository
    {
        private AssetsRepository()
        {

        }

        private static object syncRoot = new Object();

        private static volatile IAssetsRepository instance;

        /// <summary>
        /// The instance is created once under syncRoot on first use. The setter lets callers swap
        /// in another implementation, and null forces re-creation on the next read.
        /// </summary>
        public static IAssetsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AssetsRepository();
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
		/// Counts assets whose AST_Badge_Id equals name on a row whose AST_ClockNumber is not code.
		/// Any count above zero means a different asset uses the badge, so the asset's own row
		/// never counts.
		/// </summary>
		public bool CheckAssetsBadgeExists(int code, string name)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            const string condition = "WHERE AST_ClockNumber <> @code AND AST_Badge_Id = @name";
            if (DataLayer.GetDataLayer.GetCount<AssetsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }
    }
}
