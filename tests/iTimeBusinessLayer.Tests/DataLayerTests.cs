/*
 * Checks that a Link_CMP2ABP is saved by its composite key of company code and number. Saving the
 * same object twice must leave one row, and Delete must remove it, leaving the table empty.
 */
using System.Linq;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void CompanyLinkIsSavedByItsCompositeKeyAndDeleted()
        {
            using (var db = new Database())
            {
                var link = new Business.Link_CMP2ABP();
                link.data.LC2ABP_CMP_Code = "C1";
                link.data.LC2ABP_ABP_Code = 7;
                link.data.Save();
                // The second Save with the same key must not add a row; the query then finds only
                // the one code 7.
                link.data.Save();

                var stored = DataLayer.GetDataLayer.GetObjectList<Link_CMP2ABPDTO>(customSQLString: "WHERE LC2ABP_CMP_Code = @c", parameters: new DataParameter("c", "C1"));
                Assert.Equal(new[] { 7 }, stored.Select(s => s.LC2ABP_ABP_Code).ToArray());

                link.data.Delete();
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Link_CMP2ABPDTO>());
            }
        }
    }
}
