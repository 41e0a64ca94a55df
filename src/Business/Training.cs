/*
 * Wraps a TrainingDTO with the checks and save steps for one training entry. A caller builds or
 * loads the record, calls Validate with the date it was loaded with and any warning keys already
 * accepted, then calls a SaveRecord overload with the reviewed flag it was loaded with. A TRN_Id
 * that is still not positive after the save is raised as an error.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class Training : IEntity<TrainingDTO>
    {
        public Training()
        {
            this.data = new TrainingDTO();
        }

        /// <summary>
        /// The bool is never read; it only keeps this overload apart from Training(int id), which
        /// loads an existing record instead of starting one for clockNo.
        /// </summary>
        public Training(int clockNo, bool x)
        {
            this.data = new TrainingDTO(clockNo);
        }

        public Training(int clockNo, int? parentId, int? type, int? subtype)
        {
            this.data = new TrainingDTO(clockNo, parentId, type, subtype);
        }
        public Training(TrainingDTO dto)
        {
            this.data = dto;
        }
        public Training(int id)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingDTO>(id);
        }
        public TrainingDTO data { get; set; }

        /// <summary>
        /// Each failed check returns, so at most one problem is raised per call; trainer must not
        /// be null because its Length is read directly.
        /// </summary>
        public void Validate(DateTime? initialdate, List<string> ignoreWarnings, string trainer)
        {
            if (this.data.TRN_Code == null || this.data.TRN_Code <= 0)
            {
                LanguageHelper.RaiseException("Field is mandatory", "TRN_Code");
                return;
            }

            if (trainer.Length > 20)
            {
                LanguageHelper.RaiseException("Trainer cannot be longer than 20 chars.", "TRN_By");
                return;
            }


            if (data.TRN_Date != null && data.TRN_DateTo != null && data.TRN_Date > data.TRN_DateTo)
            {
                LanguageHelper.RaiseException("The To date cannot be older than Date."
                                    , "TRN_DateTo");
                return;
            }

            // The warning fires only when the date differs from initialdate and lies after now, so
            // re-saving an unchanged future date stays quiet; listing Ignore1, the key this
            // warning raises, skips it.
            if (!ignoreWarnings.Contains("Ignore1"))
            {
                if (data.TRN_Date != initialdate)
                {
                    if (data.TRN_Date > DateTime.Now)
                    {
                        LanguageHelper.RaiseOkCancelException("Future Training Date Selected?", "Ignore1");
                        return;
                    }
                }
            }
        }

        public void SaveRecord(char reviewedinitial)
        {
            // Any change from the loaded flag, such as 'N' to 'Y', stores 'Y' and stamps the
            // reviewing user and time.
            if (this.data.TRN_Reviewed != reviewedinitial)
            {
                this.data.TRN_Reviewed = 'Y';
                this.data.TRN_AuditReviewedWho = iTimeSettingsHelper.GetiTimeUserName();
                this.data.TRN_AuditReviewedWhen = DateTime.Now;
            }

            this.data.Save();
            if (this.data.TRN_Id <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }
        }

        /// <summary>
        /// Copies result and trainer into the record first, so they are saved in the same Save
        /// call.
        /// </summary>
        public void SaveRecord(char reviewedinitial, string result, string trainer)
        {
            this.data.TRN_Result = result;
            this.data.TRN_By = trainer;

            if (this.data.TRN_Reviewed != reviewedinitial)
            {
                this.data.TRN_Reviewed = 'Y';
                this.data.TRN_AuditReviewedWho = iTimeSettingsHelper.GetiTimeUserName();
                this.data.TRN_AuditReviewedWhen = DateTime.Now;
            }

            this.data.Save();
            if (this.data.TRN_Id <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }
        }



        public void DeleteRecord()
        {
            this.data.Delete();
        }

    }
}
