/*
 * Wraps one LanguageDTO record with validation, save and delete steps. Uniqueness rests on
 * LAN_Description: Validate requires it to be non-empty and not reported as used by another
 * LAN_Id, and then requires a non-empty company list. SaveRecord writes the record, treats a
 * LAN_Id of zero or below as a failed save, and links the id to the companies.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;


namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Language class
    /// </summary>
	public class Language : IEntity<LanguageDTO>
    {
        #region Constructors
        public Language()
        {
            data = new LanguageDTO();
        }
        public Language(LanguageDTO dto)
        {
            data = dto;
        }

        public Language(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<LanguageDTO>(id);
        }
        #endregion
        #region Properties
        public LanguageDTO data { get; set; }

        #endregion
        #region Methods

        public void Validate(List<string> companies)
        {
            if (data.LAN_Description == "" || data.LAN_Description == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "LAN_Description");
                return;
            }

            if (LanguageRepository.Instance.CheckLanguageNameExists(data.LAN_Id, data.LAN_Description))
            {
                LanguageHelper.RaiseException("Value already exists", "LAN_Description");
                return;
            }

            if (companies == null || companies.Count == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory", "companies");
                return;
            }
        }

        public void SaveRecord(List<string> companies)
        {
            data.Save();

            if (data.LAN_Id <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }

            // Runs after the id check so the link rows are keyed by the id the save produced for a
            // new language.
            Link_CMP2LANRepository.Instance.AddCompaniesListByCode(data.LAN_Id, companies);

        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
