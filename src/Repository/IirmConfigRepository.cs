/*
 * irmConfig reads for all records or by company, a key/value batch change, and a company id
 * update.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IirmConfigRepository
    {
        List<irmConfig> GetListAll();
        void irmConfigBatchAddEditDelete(List<KeyValuePair<string, string>> list);
        List<irmConfig> GetListForCompany(string company);
        void UpdateCompanyIdForCompany(string company, int companyId);
    }
}
