/*
 * Wraps an ExceptionTypesDTO record and adds lookup by code, a mandatory-code check, and save and
 * delete that go through the DTO. SaveRecord does not call Validate, so an empty code is caught
 * before saving only if the caller runs Validate first.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class ExceptionTypes : IEntity<ExceptionTypesDTO>
    {
        public ExceptionTypes()
        {
            data = new ExceptionTypesDTO();
        }

        public ExceptionTypes(ExceptionTypesDTO dto)
        {
            data = dto;
        }

        public ExceptionTypes(string code)
        {
            DataLayer dl = DataLayer.GetDataLayer;
            DataParameter p1 = new DataParameter("code", code, DataParameter.ParamDirection.Input);
            
            // Fetches the row whose EXT_Code equals the code, bound as @code instead of being
            // pasted into the SQL text.
            data = dl.GetObject<ExceptionTypesDTO>(null, null, null, "WHERE EXT_Code = @code", null, p1);
        }

        public ExceptionTypesDTO data { get; set; }

        public void Validate()
        {
            // A null, empty or whitespace-only code all count as missing.
            if (string.IsNullOrWhiteSpace(data.EXT_Code))
            {
                LanguageHelper.RaiseException("Field is mandatory", "EXT_Code");
            }
        }

        public void SaveRecord()
        {
            data.Save();
            // Checks the code after Save, so a record that still has a blank code once saved
            // raises an error.
            if (string.IsNullOrWhiteSpace(data.EXT_Code))
            {             
                LanguageHelper.RaiseException("Error saving record", "");
            }
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
