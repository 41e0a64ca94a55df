using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Links between companies and the self-service email list, kept in sequence order.
    /// </summary>
    public interface ISS_Link_CMP2EmailRepository
    {
        /// <summary>
        /// Returns the existing association list, otherwise creates new and returns it.
        /// </summary>
        /// <param name="companyCode">company code to get</param>
        /// <param name="create">if no association exists create one</param>
        /// <returns>list of emails</returns>
        List<SS_Link_CMP2Email> GetListAllForCompany(string companyCode, bool create);

        /// <summary>
        /// Link the given company to the SS_Link_CMP2Email table.
        /// </summary>
        /// <param name="companyCode"> the unique company code.</param>
        void CreateForCompany(string companyCode);

        /// <summary>
        /// Removes all email links for the company.
        /// </summary>
        void DeleteForCompany(string companyCode);

        /// <summary>
        /// Swaps the sequence positions of two link ids within one company.
        /// </summary>
        void SwapSequenceOrder(string company, int id1, int id2);

        /// <summary>
        /// Sets the exclude flag for one link of the company.
        /// </summary>
        void UpdateEmailExcludeForCompanyAndId(string company, int id, bool exclude);
    }
}
