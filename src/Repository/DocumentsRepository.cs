/*
 * Lazily created, replaceable shared repository for document records. It checks for duplicate
 * names, lists all documents by name, and lists documents linked to the companies the current user
 * is authorised for, with each document returned once.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Data;
    using welrobex.Common.Data;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class DocumentsRepository : IDocumentsRepository
    {
        private static volatile IDocumentsRepository instance;
        private static object syncRoot = new object();

        private DocumentsRepository()
        {
        }

        public static IDocumentsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DocumentsRepository();
                        }
                    }
                }
                return instance;
            }

            set { instance = value; }
        }

        public bool CheckDocumentsNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // Excludes the record's own code so renaming a record to its current name is not
            // reported as a clash.
            string strWhere = "WHERE DOC_Code <> @code AND" +
                    " DOC_Name = @name";
            if ((DataLayer.GetDataLayer.GetCount<DocumentsDTO>(null, strWhere, null, parameters.ToArray()) == 0))
            {
                return false;
            }
            return true;
        }


        public List<Business.Documents> GetListDocumentsForAuthorisedCompanies()
        {
            // The returned text is spliced straight into the IN list below rather than bound,
            // which is why the query passes an empty parameter array.
            string code = CompaniesGroupsOrganisationsRepository.Instance.GetAuthorisedINListNoCMPForUserName();
            List<JoinParameters> joinParameters = new List<JoinParameters>();
            joinParameters.Add(new JoinParameters("Documents", "DOC_Code", "Link_CMP2DOC", "LC2DOC_DOC_Code", JoinParameters.JoinType.InnerJoin));
            string strWhere = "WHERE LC2DOC_CMP_Code IN (" + code + ") ORDER BY DOC_Name ASC";
            // The join yields one row per company link, so a document linked to two authorised
            // companies arrives twice; grouping on DOC_Code keeps the first row of each group, and
            // grouping keeps first-seen order, so the name ordering survives.
            return (from x in DataLayer.GetDataLayer.GetObjectListJoin<DocumentsDTO>(null, null, strWhere, joinParameters, null, new List<DataParameter>().ToArray())
                    group x by x.DOC_Code into g
                    select g.FirstOrDefault()).ToList().Wrap();
        }

        /// <summary>
        /// This gets all Documents
        /// </summary>
        public List<Business.Documents> GetListAllDocuments()
        {
            //List
            string strWhere = "ORDER BY DOC_Name ASC";
            // No placeholders appear in the fragment, so an empty parameter array is passed.
            return DataLayer.GetDataLayer.GetObjectList<DocumentsDTO>(null, null, strWhere, null, new List<DataParameter>().ToArray()).Wrap();
        }

    }
}
