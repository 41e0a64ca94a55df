/*
 * Declares one parameterless query that returns all Contacts as a list.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IContactsRepository
    {
        List<Contacts> GetListAllContacts();
    }
}
