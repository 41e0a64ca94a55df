/*
 * Declares one lookup that returns Contact_Custom for an int contact code.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IContact_CustomRepository
    {
        Contact_Custom GetContact_CustomByContactCode(int code);
    }
}
