using System;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    public class SelfServiceTests
    {
        [Fact]
        public void ShiftSwapRequestsAreSavedListedAndCountedOnceProcessed()
        {
            using (new Database())
            {
                var day = new DateTime(2026, 6, 1);
                var request = new ShiftSwapRequest(7, day, false, 1, 2, "cover please");
                request.SaveRecord();
                new ShiftSwapRequest(7, day.AddDays(20), false, 1, 1, "later").SaveRecord();
                new ShiftSwapRequest(8, day, false, 1, 1, "other").SaveRecord();

                var listed = ShiftSwapRequestRepository.Instance.GetShiftSwapsForEmployee(7, day, day.AddDays(7));
                Assert.Equal(new[] { "cover please" }, listed.Select(r => r.data.SWR_Note));
                Assert.Equal(request.data.SWR_ID, listed[0].data.SWR_ID);

                Assert.Equal(0, ShiftSwapRequestRepository.Instance.GetCountOfShiftSwapsProcessedForClockNoDate(7, day));
                new Shift_Swap_Requests_HistoryDTO { SWH_SWR_Id = request.data.SWR_ID, SWH_Status = "Processed", SWH_Accepted_By_Clock_No = 9, SWH_Timestamp_Date = day }.Save();
                Assert.Equal(1, ShiftSwapRequestRepository.Instance.GetCountOfShiftSwapsProcessedForClockNoDate(9, day));
            }
        }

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
