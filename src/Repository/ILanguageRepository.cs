/*
 * Declares Language access: a name check taking an id with the name, and the full list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface ILanguageRepository 
    {
        bool CheckLanguageNameExists(int id, string name);
        List<Language> GetListAllLanguage();
    }
}
