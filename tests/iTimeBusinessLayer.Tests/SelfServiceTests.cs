using System;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    public class SelfServiceTests
    {
        [Fact]
        public void DeletingAMessageArchivesItForItsRecipientOnly()
        {
            using (new Database())
            {
                SS_MessageRepository.Instance.InsertSSMessageEntry("manager", 7, "Rota", "New rota", DateTime.Now, "Y");
                SS_MessageRepository.Instance.InsertSSMessageEntry("manager", 7, "Pay", "Payslip", DateTime.Now, "Y");
                Assert.Equal(2, SS_MessageRepository.Instance.GetNewMessageCount(7));
                int id = DataLayer.GetDataLayer.GetObjectList<SS_MessageDTO>(customSQLString: "WHERE SSM_Subject = 'Rota'").Single().SSM_Id;

                Assert.Equal(0, SS_MessageRepository.Instance.Delete(id, 8));
                Assert.Equal(1, SS_MessageRepository.Instance.Delete(id, 7));
                Assert.Equal(1, SS_MessageRepository.Instance.GetNewMessageCount(7));
            }
        }
    }
}
