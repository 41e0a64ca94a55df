/*
 * Declares matching add and delete operations, each taking an int contact and a list of code
 * strings.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IContact_AddressesRepository
    {
        void AddCodesListByContact(int contact, List<string> codes);

        void DeleteCodesListByContact(int contact, List<string> codes);
    }
}
