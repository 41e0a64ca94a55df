/*
 * Wraps one Exceptional_Item_GroupsDTO record with validation, save and delete steps over the
 * shared data property. Validate requires a non-empty EIG_Name that the repository does not report
 * as already used for another EIG_ID. SaveRecord writes the record and checks that it ended up
 * with a positive EIG_ID. No company links are written for groups.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Exceptional_Item_Groups class
    /// </summary>
	public class Exceptional_Item_Groups : IEntity<Exceptional_Item_GroupsDTO>
    {
        #region Constructors
        public Exceptional_Item_Groups()
        {
            data = new Exceptional_Item_GroupsDTO();
        }
        public Exceptional_Item_Groups(Exceptional_Item_GroupsDTO dto)
        {
            data = dto;
        }

        public Exceptional_Item_Groups(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<Exceptional_Item_GroupsDTO>(id);
        }

        #endregion
        #region Properties
        public Exceptional_Item_GroupsDTO data { get; set; }

        #endregion
        #region Methods

        public void Validate()
        {
            if (data.EIG_Name == "" || data.EIG_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "EIG_Name");
                return;
            }

            if (Exceptional_Item_GroupsRepository.Instance.CheckExceptional_Item_GroupsNameExists(data.EIG_ID, data.EIG_Name))
            {
                LanguageHelper.RaiseException("Value already exists", "EIG_Name");
                return;
            }
        }

        public void SaveRecord()
        {
            data.Save();

            // An EIG_ID of zero or below after Save is taken as a failed write.
            if (data.EIG_ID <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }


        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
