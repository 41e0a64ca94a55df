/*
 * Declares getting a person id for a person type and clock number, creating the record if needed.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IPersonRepository
    {
        int CreateOrGetPersonRecord(PersonType personType, int clockNumber);
    }
}
