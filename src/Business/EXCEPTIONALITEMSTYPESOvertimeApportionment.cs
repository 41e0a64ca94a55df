/*
 * Wraps one EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO record behind the data property. The
 * record is either a fresh empty one or one the caller hands in, and there is no load, validation
 * or save logic here.
 */
using System.Data.SqlClient;

using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class EXCEPTIONALITEMSTYPESOvertimeApportionment : IEntity<EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO>
    {
        public EXCEPTIONALITEMSTYPESOvertimeApportionment()
        {
            // Starts the wrapper with a non-null record so data can be read right away.
            data = new EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO();
        }

        public EXCEPTIONALITEMSTYPESOvertimeApportionment(EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO dto)
        {
            data = dto;
        }
        public EXCEPTIONALITEMSTYPESOvertimeApportionmentDTO data { get; set; }
    }
}
