/*
 * Declares three Addresses list queries: one with no arguments, and two, named available and
 * current, that each take an int id.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAddressesRepository
    {
        List<Addresses> GetListAllAddresses();
        List<Addresses> GetListAvailableAddresses(int id);
        List<Addresses> GetListCurrentAddresses(int id);
    }
}
