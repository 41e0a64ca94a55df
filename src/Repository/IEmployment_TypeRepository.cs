/*
 * Declares Employment_Type access: a name check paired with an id, and the full list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEmployment_TypeRepository 
    {
        bool CheckEmployment_TypeNameExists(int id, string name);
        List<Employment_Type> GetListAllEmployment_Type();
    }
}
