/*
 * Business wrapper for a Check_Call_DuetimeDTO that starts from a new DTO, a supplied one, or a
 * record loaded by id through the shared DataLayer, and hands saving and deletion to the DTO
 * itself.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class Check_Call_Duetime : IEntity<Check_Call_DuetimeDTO>
    {
        #region Constructors

        public Check_Call_Duetime()
        {
            data = new Check_Call_DuetimeDTO();
        }

        public Check_Call_Duetime(Check_Call_DuetimeDTO dto)
        {
            data = dto;
        }

        public Check_Call_Duetime(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<Check_Call_DuetimeDTO>(id);
        }
        #endregion Constructors

        public Check_Call_DuetimeDTO data { get; set; }

        #region Business Methods

        public void Validate()
        {
        }

        public void SaveRecord()
        {
            // After Save the DTO is expected to carry its key in CCD_Id; a value still 0 is
            // treated as a failed save and reported through LanguageHelper.RaiseException.
            this.data.Save();
            //handle any specific issues                       
            if (this.data.CCD_Id == 0) LanguageHelper.RaiseException("Error saving record", "");
        }

        public void DeleteRecord()
        {
            this.data.Delete();
        }
        #endregion Business Methods
    }
}
