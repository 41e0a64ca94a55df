/*
 * Holds one SubTrainingSupersedeGridDTO in data, either created empty or supplied by the caller.
 * It offers no loading, validation or saving.
 */
using System.Data.SqlClient;


using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class SubTrainingSupersedeGrid : IEntity<SubTrainingSupersedeGridDTO>
    {
        public SubTrainingSupersedeGrid()
        {
            // The parameterless constructor gives callers a blank record instead of a null one.
            data = new SubTrainingSupersedeGridDTO();
        }

        public SubTrainingSupersedeGrid(SubTrainingSupersedeGridDTO dto)
        {
            data = dto;
        }
        public SubTrainingSupersedeGridDTO data { get; set; }


    }
}
