// Stand-in for the maker's data framework: the base of the DTOs, saving itself through DataLayer.
using System.Data;

namespace welrobex.Common.Data
{
    public abstract class BaseObject<T> where T : BaseObject<T>
    {
        /// <summary>
        /// Inserts the record, or updates it where it is stored already; returns the record, its
        /// new key set.
        /// </summary>
        public virtual T Save()
        {
            DataLayer.GetDataLayer.SaveObject(this);
            return (T)this;
        }

        /// <summary>Save on a shared connection and transaction; the stand-in opens its own.</summary>
        public virtual void Save(ConnectionShuttle shuttle, IDbTransaction transaction)
        {
            Save();
        }

        public virtual void Update()
        {
            DataLayer.GetDataLayer.UpdateObject(this);
        }

        public virtual void Delete()
        {
            DataLayer.GetDataLayer.DeleteObject(this);
        }
    }
}
