/*
 * Declares Labels access keyed by a type string: add-or-update a caption, fetch the record or its
 * value, and list all.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface ILabelsRepository 
    {
        void AddOrUpdate(string type, string caption);
        Labels GetLabelsByType(string type);
        List<Labels> GetAll();
        string GetLabelsValueByType(string type);
	}
}
