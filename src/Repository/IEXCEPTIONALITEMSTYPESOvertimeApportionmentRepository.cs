/*
 * Declares one query for EXCEPTIONALITEMSTYPESOvertimeApportionment rows matching both an integer
 * id and a type string.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEXCEPTIONALITEMSTYPESOvertimeApportionmentRepository
    {
        List<EXCEPTIONALITEMSTYPESOvertimeApportionment> GetListForIdAndType(int id, string type);
    }
}
