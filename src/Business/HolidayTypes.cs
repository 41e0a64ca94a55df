/*
 * Wraps one HolidayTypesDTO record, loaded by code or by name or supplied by the caller, with
 * validation, save and delete steps. The flag constructor can enforce a cap of ten holiday types
 * when a new record is started. Validate checks the name, the company list and the global
 * calendar. SaveRecord assigns a code when needed, writes the record, then writes its company
 * links.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// HolidayTypes class
    /// </summary>
	public class HolidayTypes : IEntity<HolidayTypesDTO>
    {
        #region Constructors

        /// <summary>
        /// Reached only when a bool is passed explicitly, because a call with no arguments binds to
        /// the parameterless constructor. With validate true, a stored count of 9 passes, and a
        /// count of 10 or more raises the limit message.
        /// </summary>
        public HolidayTypes(bool validate = false)
        {
            data = new HolidayTypesDTO();

            if (validate)
            {
                if (HolidayTypesRepository.Instance.GetHolidayTypesCount() >= 10)
                {
                    LanguageHelper.RaiseException("Maximum number of holiday types has been reached", "");
                }
            }
        }

        public HolidayTypes()
        {
            data = new HolidayTypesDTO();
        }
        public HolidayTypes(HolidayTypesDTO dto)
        {
            data = dto;
        }

        public HolidayTypes(int code)
        {
            data = BaseKeyWrite<HolidayTypesDTO>.GetInstance(code);
        }

        public HolidayTypes(string name)
        {
            // Finds the record by HLT_Name, passed as a bound parameter, rather than by its code.
            data = DataLayer.GetDataLayer.GetObject<HolidayTypesDTO>(null, null, null, "WHERE HLT_Name = @name", null, new DataParameter("name", name, DataParameter.ParamDirection.Input));
        }

        #endregion
        #region Properties
        public HolidayTypesDTO data { get; set; }

        #endregion
        #region Methods

        public void Validate(List<string> companies, bool allCompanies)
        {
            if (data.HLT_Name == "" || data.HLT_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "HLT_Name");
            }
            else if (HolidayTypesRepository.Instance.CheckHolidayTypesNameExists(data.HLT_Code, data.HLT_Name))
            {
                LanguageHelper.RaiseException("Value already exists", "HLT_Name");
            }
            else if (companies == null || companies.Count == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory", "companies");
            }

            // This check sits outside the else-if chain above, so it is evaluated whenever that
            // chain does not end the call. A type found in the global calendar must be linked to
            // all companies.
            if (CalendarHolidayGlobalRepository.Instance.GetCalendarHolidayGlobalByHolidayTypeCode(data.HLT_Code).HasData() && !allCompanies)
            {
                LanguageHelper.RaiseException("This holiday type is in the global calendar, Please select ALL companies", "");
                return;
            }
        }

        public void SaveRecord(List<string> companies)
        {
            // A code of 0 marks a new record, which takes the repository's next number before Save
            // runs.
            if (data.HLT_Code == 0)
            {
                data.HLT_Code = HolidayTypesRepository.Instance.GetHolidayTypesNextNumber();
            }

            data.Save();
            
            if (data.HLT_Code <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }


            Link_CMP2HLTRepository.Instance.AddCompaniesListByCode(data.HLT_Code, companies);
        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
