/*
 * Declares Exceptional_Item_Groups access: a duplicate-name check taking an id with the name, and
 * the full list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IExceptional_Item_GroupsRepository 
    {
        bool CheckExceptional_Item_GroupsNameExists(int id, string name);
        List<Exceptional_Item_Groups> GetListExceptional_Item_GroupsAll();
    }
}
