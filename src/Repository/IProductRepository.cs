/*
 * Declares a single name check that returns an int rather than a bool.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IProductRepository
    {
        int CheckProductNameExists(string name);
    }
}
