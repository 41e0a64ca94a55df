// Stand-in for the maker's data framework: the base of the DTOs, saving itself through DataLayer.
namespace welrobex.Common.Data
{
    public abstract class BaseObject<T> where T : BaseObject<T>
    {
        /// <summary>Inserts the record, or updates it where it is stored already.</summary>
        public virtual void Save()
        {
            DataLayer.GetDataLayer.SaveObject(this);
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
