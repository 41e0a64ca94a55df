/*
 * Declares a single bool check on Assets that takes an int code and a string.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAssetsRepository
    {
        bool CheckAssetsBadgeExists(int code, string name);
    }
}
