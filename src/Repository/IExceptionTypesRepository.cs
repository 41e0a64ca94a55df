/*
 * Declares the ExceptionTypes list and a rename of one type by its string code.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IExceptionTypesRepository 
    {
        List<ExceptionTypes> GetListAllExceptionTypes();
        void UpdateName(string code, string name);
    }
}
