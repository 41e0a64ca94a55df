/*
 * Keeps a per-company, ordered link to the self-service email list, with an exclude flag for each
 * entry. Reading can seed a company's links from the full email list when it has none. Other
 * methods delete all of a company's links, swap the positions of two entries, or set one entry's
 * exclude flag. Each method runs parameterised SQL through the shared data layer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SS_Link_CMP2EmailRepository : ISS_Link_CMP2EmailRepository
    {
        private static volatile ISS_Link_CMP2EmailRepository instance;

        private SS_Link_CMP2EmailRepository() { }

        public static ISS_Link_CMP2EmailRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SS_Link_CMP2EmailRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        /// <summary>
        /// Returns the company's links in sequence order. When create is true and the first read
        /// finds nothing, the links are seeded and read again, so an empty result then means the
        /// email list itself is empty.
        /// </summary>
        public List<SS_Link_CMP2Email> GetListAllForCompany(string companyCode, bool create)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("companyCode", companyCode));
            string strWhere = "WHERE LC2Email_CMP_code = @companyCode ORDER BY LC2Email_SEQ_No ASC";

            List<SS_Link_CMP2Email> list = DataLayer.GetDataLayer.GetObjectList<SS_Link_CMP2EmailDTO>(null, null, strWhere, null, parms.ToArray()).Wrap();
            if (create && list != null && list.Count == 0) {
                CreateForCompany(companyCode);
                list = DataLayer.GetDataLayer.GetObjectList<SS_Link_CMP2EmailDTO>(null, null, strWhere, null, parms.ToArray()).Wrap();
            }
            return list;
        }

        public void CreateForCompany(string companyCode)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("companyCode", companyCode));
            // Adds one link for each email list row, numbered 1, 2, 3 and so on, with exclude set
            // to 0. ORDER BY (SELECT NULL) leaves the order in which rows get their numbers
            // undefined.
            string query = "INSERT INTO SS_Link_CMP2Email (LC2Email_CMP_code, LC2Email_SSL_Id, LC2Email_SEQ_No, LC2Email_Exclude) " +
                "SELECT @companyCode, SSL_Id, ROW_NUMBER() OVER (ORDER BY (SELECT NULL)), 0 FROM SS_EmailList";

            DataLayer.GetDataLayer.ExecuteRawQuery(query, parms.ToArray());
        }

        public void DeleteForCompany(string companyCode)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("companyCode", companyCode));
            // Removes every link for the company, whatever its sequence or exclude value.
            string del = "DELETE FROM SS_Link_CMP2Email WHERE LC2Email_CMP_Code = @companyCode";

            DataLayer.GetDataLayer.ExecuteRawQuery(del, parms.ToArray());
        }

        // Similar concept to Rota Templates - swap two sequence numbers
        public void SwapSequenceOrder(string company, int id1, int id2)
        {
            // Both links are loaded first to read their current sequence numbers. If id1 holds 2
            // and id2 holds 5, id1 ends with 5 and id2 with 2.
            SS_Link_CMP2Email email1 = new SS_Link_CMP2Email(company, id1);
            SS_Link_CMP2Email email2 = new SS_Link_CMP2Email(company, id2);

            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("company", company));
            parms.Add(new DataParameter("id1", id1));
            parms.Add(new DataParameter("id2", id2));
            parms.Add(new DataParameter("seq1", email1.data.LC2Email_SEQ_No));
            parms.Add(new DataParameter("seq2", email2.data.LC2Email_SEQ_No));

            // The two updates run as one batch from values read beforehand, so the second update
            // does not see the first one's change.
            string strQuery = "UPDATE SS_Link_CMP2Email SET LC2Email_SEQ_No = @seq2 WHERE LC2Email_CMP_Code = @company AND LC2Email_SSL_Id = @id1;" +
                "UPDATE SS_Link_CMP2Email SET LC2Email_SEQ_No = @seq1 WHERE LC2Email_CMP_Code = @company AND LC2Email_SSL_Id = @id2;";
            DataLayer.GetDataLayer.ExecuteRawQuery(strQuery, parms.ToArray());
        }


        public void UpdateEmailExcludeForCompanyAndId(string company, int id, bool exclude)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("company", company));
            parms.Add(new DataParameter("id", id));
            // The bool is stored as 1 for true and 0 for false, matching the 0 that
            // CreateForCompany writes for a new link.
            parms.Add(new DataParameter("exclude", exclude == true ? 1 : 0));

            string strQuery = "UPDATE SS_Link_CMP2Email SET LC2Email_Exclude = @exclude WHERE LC2Email_CMP_Code = @company AND LC2Email_SSL_Id = @id";
            DataLayer.GetDataLayer.ExecuteRawQuery(strQuery, parms.ToArray());
        }
    }
}
