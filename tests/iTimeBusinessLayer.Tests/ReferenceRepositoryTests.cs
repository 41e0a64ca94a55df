using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>The repositories of issue 13 for reference lists, training, company lists, messages and overtime.</summary>
    public class ReferenceRepositoryTests
    {
        private static string Day(int days)
        {
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd 00:00:00");
        }

        [Fact]
        public void ReferenceListsComeByNameAndNamesAreCheckedAgainstOtherRecords()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Religion (REL_Id, REL_Description) VALUES (1, 'Sikh'), (2, 'Buddhist');"
                    + "INSERT INTO [Risk Assessment List] (RAL_Code, RAL_Name) VALUES (1, 'Ladders'), (2, 'Forklifts'), (3, 'Chemicals');"
                    + "INSERT INTO Link_CMP2RAL (LC2RAL_CMP_Code, LC2RAL_RAL_Code) VALUES ('C1', 1), ('C1', 3), ('C2', 2);"
                    + "INSERT INTO Addresses (ADD_Id, ADD_Line1) VALUES (1, 'Mill Lane'), (2, 'Dock Road'), (3, 'Bank Street');");
                Contact_AddressesRepository.Instance.AddCodesListByContact(5, new List<string> { "2", "3" });

                Assert.Equal(new[] { "Buddhist", "Sikh" }, ReligionRepository.Instance.GetListAllReligion().Select(r => r.data.REL_Description));
                Assert.True(ReligionRepository.Instance.CheckReligionNameExists(1, "Buddhist"));
                Assert.False(ReligionRepository.Instance.CheckReligionNameExists(2, "Buddhist"));

                Assert.Equal(new[] { "Chemicals", "Forklifts", "Ladders" }, RiskAssessmentListRepository.Instance.GetListAllRiskAssessmentList().Select(r => r.data.RAL_Name));
                Assert.Equal(new[] { "Chemicals", "Ladders" }, RiskAssessmentListRepository.Instance.GetListRiskAssessmentListForCompany("C1").Select(r => r.data.RAL_Name));
                Assert.True(RiskAssessmentListRepository.Instance.CheckRiskAssessmentListNameExists(1, "Forklifts"));
                Assert.False(RiskAssessmentListRepository.Instance.CheckRiskAssessmentListNameExists(2, "Forklifts"));

                LabelsRepository.Instance.AddOrUpdate("EMP", "Staff");
                LabelsRepository.Instance.AddOrUpdate("CMP", "Firm");
                LabelsRepository.Instance.AddOrUpdate("EMP", "Colleague");
                Assert.Equal(new[] { "CMP Firm", "EMP Colleague" }, LabelsRepository.Instance.GetAll().Select(l => l.data.LAB_Type + " " + l.data.LAB_Caption));
                Assert.Equal("Colleague", LabelsRepository.Instance.GetLabelsByType("EMP").data.LAB_Caption);
                Assert.Equal("Firm", LabelsRepository.Instance.GetLabelsValueByType("CMP"));
                Assert.Null(LabelsRepository.Instance.GetLabelsValueByType("DEP"));

                Assert.Equal(new[] { "Bank Street", "Dock Road", "Mill Lane" }, AddressesRepository.Instance.GetListAllAddresses().Select(a => a.data.ADD_Line1));
                Assert.Equal(new[] { "Bank Street", "Dock Road" }, AddressesRepository.Instance.GetListCurrentAddresses(5).Select(a => a.data.ADD_Line1));
                Assert.Equal(new[] { "Mill Lane" }, AddressesRepository.Instance.GetListAvailableAddresses(5).Select(a => a.data.ADD_Line1));
            }
        }

        [Fact]
        public void TrainingLinksAreRemovedByEitherCodeAndJobTypesListTheirTraining()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Link_STR_Supersession (LST_STR_Code, LST_Supersede_Code) VALUES (1, 2), (1, 3), (2, 3), (4, 1);"
                    + "INSERT INTO [Training List] (TRL_Code, TRL_Name, TRL_Training_Cycle) VALUES (1, 'First aid', '12'), (2, 'Forklift', '24'), (3, 'Fire', '6');"
                    + "INSERT INTO [Training Template] (TPT_Code, TPT_Name, TPT_JobType_Code) VALUES (1, 'Warehouse', 40), (2, 'Office', 41);"
                    + "INSERT INTO [Training Template List] (TPL_TPT_Code, TPL_TRL_Code) VALUES (1, 1), (1, 2), (2, 3);"
                    + "INSERT INTO Link_CMP2TRL (LC2TRL_CMP_Code, LC2TRL_TRL_Code) VALUES ('C1', 1), ('C2', 1), ('C1', 3);");

                Link_STR_SupersessionRepository.Instance.DeleteAllSupersessionsForCode(1);
                Assert.Equal(new[] { "2>3", "4>1" }, Links());
                Link_STR_SupersessionRepository.Instance.DeleteAllLinkedSupersessionsForCode(3);
                Assert.Equal(new[] { "4>1" }, Links());

                var training = its_sm_JobTypeTrainingRepository.Instance.GetListJobTrainingType(40);
                Assert.Equal(new[] { "First aid 12 C1", "First aid 12 C2", "Forklift 24 " },
                    training.Select(t => t.data.TRL_Name + " " + t.data.TRL_Training_Cycle + " " + t.data.LC2TRL_CMP_Code));
                Assert.Empty(its_sm_JobTypeTrainingRepository.Instance.GetListJobTrainingType(42));
            }
        }

        private static IEnumerable<string> Links()
        {
            return DataLayer.GetDataLayer.GetObjectList<Link_STR_SupersessionDTO>(customSQLString: "ORDER BY LST_STR_Code")
                .Select(l => l.LST_STR_Code + ">" + l.LST_Supersede_Code);
        }

        [Fact]
        public void CompanyListsFollowTheHierarchyAndTheCompanyLinks()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Organisation (ORG_ID, ORG_Name) VALUES (1, 'North');"
                    + "INSERT INTO Company_Group (CGR_ID, CGR_Name) VALUES (3, 'Retail');"
                    + "INSERT INTO Link_ORG2CGR (LO2C_ORG_ID, LO2C_CGR_ID) VALUES (1, 3);"
                    + "INSERT INTO Companies (CMP_Code, CMP_Name, CMP_RsaAvailability) VALUES ('C1', 'Alpha', 1), ('C2', 'Beta', NULL);"
                    + "INSERT INTO Link_CMP2CGR (LC2CGR_CMP_Code, LC2CGR_CGR_ID) VALUES ('C1', 3);"
                    + "INSERT INTO Departments (DEP_Code, DEP_Name, DEP_CMP_Code) VALUES ('D1', 'Stores', 'C1');"
                    + "INSERT INTO [Sub Departments] (SDP_Code, SDP_DEP_Code, SDP_Name) VALUES ('S1', 'D1', 'Goods in'), ('S2', 'D1', 'Dispatch');"
                    + "INSERT INTO Link_CMP2SKL (LC2SKL_CMP_Code, LC2SKL_SKL_Code) VALUES ('C1', 5), ('C2', 5), ('C2', 6);");

                Assert.Equal(new[] { "0///Beta", "1/North/Retail/Alpha" }, it5_List_OrgCgrCmpRepository.Instance.GetListOrganisationsCompanyGroupsCompanies()
                    .Select(c => c.data.ORG_ID + "/" + c.data.ORG_Name + "/" + c.data.CGR_Name + "/" + c.data.CMP_Name));
                Assert.Equal(new[] { "Beta//:0", "Alpha/Stores/Dispatch:1", "Alpha/Stores/Goods in:1" }, it5_CompanyList_AllRepository.Instance.GetListAllLevels()
                    .Select(c => c.data.CMP_Name + "/" + c.data.DEP_Name + "/" + c.data.SDP_Name + ":" + c.data.CMP_RsaAvailability));

                Assert.Equal(new[] { "C1", "C2" }, isys_TV5LinkedCompaniesRepository.Instance.GetListLinkedCompanies("SKL", "5").Select(c => c.data.CMPCODE));
                Assert.Equal(new[] { "C2" }, isys_TV5LinkedCompaniesRepository.Instance.GetListLinkedCompanies("SKL", "6").Select(c => c.data.CMPCODE));
                Assert.Equal(new[] { "C1" }, isys_TV5LinkedCompaniesRepository.Instance.GetListLinkedCompanies("CGR", "3").Select(c => c.data.CMPCODE));
            }
        }

        [Fact]
        public void MessagesAreListedSearchedPagedAndCountedForTheirRecipient()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Users (USR_Name, USR_Full_Name) VALUES ('boss', 'Jane Boss');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname) VALUES (8, 'Bob', 'Ray');"
                    + "INSERT INTO SS_Message (SSM_Id, SSM_Author_UserName, SSM_Author_ClockNumber, SSM_Recipient_ClockNumber, SSM_Subject, SSM_Body, SSM_Created, SSM_Read, SSM_Archived) VALUES"
                    + " (1, 'boss', NULL, 7, 'Pay rise', 'Well done', '2026-05-01 09:00:00', 'Y', 'N'),"
                    + " (2, NULL, 8, 7, 'Cover on Friday', 'Can you cover?', '2026-05-02 09:00:00', 'N', 'N'),"
                    + " (3, 'boss', NULL, 7, 'Pay date', 'Paid early', '2026-05-03 09:00:00', 'N', 'N'),"
                    + " (4, 'boss', NULL, 7, 'Pay slip', 'Old', '2026-05-04 09:00:00', 'N', 'Y'),"
                    + " (5, 'boss', NULL, 9, 'Pay rise', 'Not yours', '2026-05-05 09:00:00', 'N', 'N');");
                var columns = new List<string> { "SSM_Subject", "Author" };
                var oldestFirst = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("SSM_Created", "ASC") };

                Assert.Equal(new[] { 3, 2 }, DataListMessageRepository.Instance.GetNewMessages(7, 5).Select(m => m.data.SSM_Id));
                Assert.Equal(new[] { 3 }, DataListMessageRepository.Instance.GetNewMessages(7, 1).Select(m => m.data.SSM_Id));

                Assert.Equal(new[] { "1 Jane Boss", "3 Jane Boss" }, DataListMessageRepository.Instance.GetMessagesForDataList(7, "Pay", columns, oldestFirst, 0, 10)
                    .Select(m => m.data.SSM_Id + " " + m.data.Author));
                Assert.Equal(new[] { 3 }, DataListMessageRepository.Instance.GetMessagesForDataList(7, "Pay", columns, oldestFirst, 1, 1).Select(m => m.data.SSM_Id));
                Assert.Equal(new[] { 2 }, DataListMessageRepository.Instance.GetMessagesForDataList(7, "Ray", columns, null, 0, 10).Select(m => m.data.SSM_Id));
                Assert.Equal(2, DataListMessageRepository.Instance.GetRecordCount(7, "Pay", columns));
                Assert.Equal(3, DataListMessageRepository.Instance.GetRecordCount(7, "", columns));

                Assert.Equal(new[] { 5 }, DataListMessageRepository.Instance.GetListForDisplay("WHERE SSM_Recipient_ClockNumber = @clockNo", "SSM_Id DESC", false, new DataParameter("clockNo", 9))
                    .Select(m => m.data.SSM_Id));

                var message = DataListMessageRepository.Instance.GetMessageBody(2, 7);
                Assert.Equal("Can you cover? / Bob Ray", message.data.SSM_Body + " / " + message.data.Author);
                Assert.Null(DataListMessageRepository.Instance.GetMessageBody(2, 9));
                Assert.Null(DataListMessageRepository.Instance.GetMessageBody(4, 7));
            }
        }

        [Fact]
        public void OvertimeSplitsExceptionsAndFlexitimeAreGatheredForTheirKeys()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO [EXCEPTIONAL ITEMS TYPES] (EXI_Code, EXI_Name) VALUES (1, 'Bonus'), (2, 'Call out');"
                    + "INSERT INTO [EXCEPTIONAL RECORDS] (EXR_ID, EXR_Clock_No, EXR_EXI_Code) VALUES (10, 7, 2);"
                    + "INSERT INTO [Overtime Apportionment] (OTA_OTD_Code, OTA_Clock_No, OTA_Shift_Date, OTA_Type, OTA_Type_Id, OTA_Time) VALUES (5, 7, '2026-05-04 00:00:00', 'E', 10, 90);"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code) VALUES (7, 'Ann', 'Lee', 'C1', 'R1'), (8, 'Bob', 'Ray', 'C1', NULL), (9, 'Cy', 'Ash', 'C2', NULL);"
                    + "INSERT INTO [Exception Types] (EXT_Code, EXT_Name) VALUES ('L', 'Late');"
                    + "INSERT INTO Exceptions (EXC_Code, EXC_EXT_Code, EXC_Clock_No, EXC_Shift_Date) VALUES"
                    + " (1, 'L', 8, '2026-05-04 00:00:00'), (2, 'L', 7, '2026-05-04 00:00:00'), (3, 'L', 9, '2026-05-04 00:00:00'), (4, 'L', 7, '2026-05-05 00:00:00');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days, ROT_Flexi_Period) VALUES ('R1', '2026-01-01 00:00:00', 1, 'Rota');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Contracted_Hours) VALUES ('D', '1899-12-30 08:00:00');"
                    + "INSERT INTO Working_Day_Shifts (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo) VALUES ('R1', 1, 'D', 1);"
                    + "INSERT INTO Flexitime (FLX_Clock_No, FLX_Period_From, FLX_Period_To, FLX_Manual, FLX_Carried) VALUES"
                    + " (7, '" + Day(-4) + "', '" + Day(-3) + "', 10, 30), (7, '" + Day(-2) + "', '" + Day(2) + "', 0, 0), (7, '" + Day(3) + "', '" + Day(9) + "', 5, 0);"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_Time) VALUES (7, '" + Day(-4) + "', 500), (7, '" + Day(-1) + "', 400);"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Time) VALUES (7, '" + Day(-3) + "', 60);");

                Assert.Equal(new[] { "Bonus 0", "Call out 90" }, EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository.Instance.GetListForIdAndType(5, "E")
                    .Select(i => i.data.EXI_Name + " " + i.data.OTA_Time));
                Assert.All(EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository.Instance.GetListForIdAndType(6, "E"), i => Assert.Equal(0, i.data.OTA_Time));

                Assert.Equal(new[] { "Ann Lee Late", "Bob Ray Late" }, ExceptionsEmployeesRepository.Instance.GetListExceptionsByCompanyAndDate("C1", new DateTime(2026, 5, 4, 15, 0, 0))
                    .Select(e => e.data.EMP_Forename + " " + e.data.EMP_Surname + " " + e.data.EXT_Name));

                // Two days of 480 scheduled in the first period, three (up to today) in the current one.
                var flexi = Flexitime_CalculationsRepository.Instance.getFlexiCaculatedRecordsByClockNoDate(7, DateTime.Today.AddDays(-4), DateTime.Today);
                Assert.Equal(2, flexi.data.FlexitimeList.Count);
                Assert.Equal(new double[] { 2400, 960, 10, 30 + 960 + 10 - 2400, 400 }, new[] { flexi.data.Scheduled, flexi.data.Worked, flexi.data.Adjust, flexi.data.Balance, flexi.data.Current });
                Assert.True(flexi.data.IsCurrent);
            }
        }
    }
}
