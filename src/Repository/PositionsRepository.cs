using iTimeBusinessLayer.Data;
using System;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for the positions of a site.
    /// </summary>
    public sealed class PositionsRepository : IPositionsRepository
    {
        private static volatile IPositionsRepository instance;
        private static object syncRoot = new Object();
        private PositionsRepository() { }
        public static IPositionsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new PositionsRepository();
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

        /// <summary>
        /// Saves a copy of the position (same site, type, dates and pattern) under a new id, copies
        /// its slots onto the copy, and returns the new id.
        /// </summary>
        public int DuplicatePositionsWithChildren(int positionId)
        {
            PositionsDTO position = DataLayer.GetDataLayer.GetObject<PositionsDTO>(positionId);
            position.POS_Id = 0;
            position = position.Save();

            SlotsRepository.Instance.DuplicateSlotsForPosition(positionId, position.POS_Id);

            return position.POS_Id;
        }
    }
}
