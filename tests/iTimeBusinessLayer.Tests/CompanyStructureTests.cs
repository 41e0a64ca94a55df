/*
 * Seeds a test database with raw SQL and checks the repository singletons for companies,
 * departments, sub-departments, organisations, groups, cost centres, company links and per-company
 * settings against exact expected sequences. Each test opens a Database in a using block, inserts
 * its rows with db.Execute, then calls repositories and reads tables back through
 * DataLayer.GetDataLayer. Several tests share the Structure seed, which gives companies in three
 * different places in the group and organisation hierarchy. Calls that filter by permission depend
 * on the current user name, so iTimeSettingsHelper.SetiTimeUserName must be called before them,
 * and the name persists between calls.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Companies, departments, sub-departments, cost centres, organisations, groups and the company links.</summary>
    public class CompanyStructureTests
    {
        // Companies C1 (live: group 1 of organisation 1), C2 (group 2, no organisation) and C3 (no group).
        private const string Structure = "INSERT INTO Companies (CMP_Code, CMP_Name) VALUES ('C1', 'Bakery'), ('C2', 'Abbey'), ('C3', 'Cafe');"
            + "INSERT INTO Organisation (ORG_ID, ORG_Name) VALUES (1, 'Group plc');"
            + "INSERT INTO Company_Group (CGR_ID, CGR_Name) VALUES (1, 'North'), (2, 'South');"
            + "INSERT INTO Link_CMP2CGR (LC2CGR_CMP_Code, LC2CGR_CGR_ID) VALUES ('C1', 1), ('C2', 2);"
            + "INSERT INTO Link_ORG2CGR (LO2C_ORG_ID, LO2C_CGR_ID) VALUES (1, 1);";

        [Fact]
        public void CompaniesAreCheckedAndListedByName()
        {
            using (var db = new Database())
            {
                db.Execute(Structure);
                // The code check is a plain lookup: C2 was seeded and C9 was not.
                Assert.True(CompaniesRepository.Instance.CheckCompaniesCodeExists("C2"));
                Assert.False(CompaniesRepository.Instance.CheckCompaniesCodeExists("C9"));
                // The name check ignores the row with the given code. Abbey belongs to C2, so
                // checking it against C1 finds a clash, while checking it against C2 finds only
                // C2's own row and returns false.
                Assert.True(CompaniesRepository.Instance.CheckCompaniesNameExists("C1", "Abbey"));
                Assert.False(CompaniesRepository.Instance.CheckCompaniesNameExists("C2", "Abbey"));
                // The list is ordered by name, not by code: Abbey (C2), Bakery (C1), Cafe (C3).
                Assert.Equal(new[] { "C2", "C1", "C3" }, CompaniesRepository.Instance.GetListCompaniesAll().Select(c => c.data.CMP_Code));
            }
        }

        [Fact]
        public void OnlyCompaniesOfAGroupInAnOrganisationAreLiveAndKeepTheirLinks()
        {
            using (var db = new Database())
            {
                // Every company gets a cost-centre link and two get an ETH link, so the tidy step
                // has rows to remove for both non-live companies.
                db.Execute(Structure + "INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C2', 'A'), ('C3', 'A');"
                    + "INSERT INTO Link_CMP2ETH (LC2ETH_CMP_Code, LC2ETH_ETH_Code) VALUES ('C1', 1), ('C3', 1);");

                // Only C1 counts as live. It is in group 1, which is linked to organisation 1.
                // C2's group 2 has no organisation and C3 has no group.
                Assert.Equal(1, CompaniesRepository.Instance.CountLiveCompanies());
                CompaniesRepository.Instance.TidyNonLiveLinks();

                // After tidying, only C1's rows are left in each link table. C2's group link is
                // removed too, so the company-to-group table is also affected by the tidy step.
                Assert.Equal(new[] { "C1" }, DataLayer.GetDataLayer.GetObjectList<Link_CMP2CCDTO>().Select(l => l.LC2CC_CMP_Code));
                Assert.Equal(new[] { "C1" }, DataLayer.GetDataLayer.GetObjectList<Link_CMP2ETHDTO>().Select(l => l.LC2ETH_CMP_Code));
                Assert.Equal(new[] { "C1" }, DataLayer.GetDataLayer.GetObjectList<Link_CMP2CGRDTO>().Select(l => l.LC2CGR_CMP_Code));
            }
        }

        [Fact]
        public void AUserSeesTheCompaniesOfTheirGroupsOrOfTheirDepartments()
        {
            using (var db = new Database())
            {
                // User 'all' has USR_Employees 'Y'. User 'clerk' has 'N' and department D3, which
                // belongs to C3.
                db.Execute(Structure + "INSERT INTO Users (USR_Name, USR_Employees) VALUES ('all', 'Y');"
                    + "INSERT INTO Users (USR_Name, USR_Employees, USR_DEP1) VALUES ('clerk', 'N', 'D3');"
                    + "INSERT INTO Departments (DEP_Code, DEP_Name, DEP_CMP_Code) VALUES ('D3', 'Kitchen', 'C3');");

                iTimeSettingsHelper.SetiTimeUserName("all");
                // For 'all' the result is the grouped companies ordered by name (Abbey C2, Bakery
                // C1). C3 has no group and is left out.
                Assert.Equal(new[] { "C2", "C1" }, CompaniesRepository.Instance.GetListForUser().Select(c => c.data.CMP_Code));
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // For 'clerk' the result comes from the company of their department D3, which is
                // C3, even though C3 has no group.
                Assert.Equal(new[] { "C3" }, CompaniesRepository.Instance.GetListForUser().Select(c => c.data.CMP_Code));
            }
        }

        [Fact]
        public void CompaniesWithoutExceptionTypesGetEveryTypeOnce()
        {
            using (var db = new Database())
            {
                db.Execute(Structure + "INSERT INTO [Exception Types] (EXT_Code, EXT_Name, EXT_Raise) VALUES ('LATE', 'Late', 'Y'), ('EARLY', 'Early', 'N');"
                    + "INSERT INTO Link_CMP2EXT (LC2EXT_CMP_Code, LC2EXT_EXT_Code) VALUES ('C1', 'LATE');");

                // The second call checks that running the step again adds no duplicates.
                CompaniesRepository.Instance.LinkToExceptionTypes();
                CompaniesRepository.Instance.LinkToExceptionTypes();

                var links = DataLayer.GetDataLayer.GetObjectList<Link_CMP2EXTDTO>(customSQLString: "ORDER BY LC2EXT_CMP_Code, LC2EXT_EXT_Code");
                // C1 already had LATE and does not get EARLY, so only companies with no
                // exception-type link receive every type. C2 and C3 each get both types once.
                Assert.Equal(new[] { "C1 LATE", "C2 EARLY", "C2 LATE", "C3 EARLY", "C3 LATE" }, links.Select(l => l.LC2EXT_CMP_Code + " " + l.LC2EXT_EXT_Code));
                // Given that ordering, index 1 is C2 EARLY. Its raise flag 'N' is taken from the
                // EARLY type's EXT_Raise.
                Assert.Equal('N', links[1].LC2EXT_EXT_Raise);
            }
        }

        [Fact]
        public void DepartmentsAreCheckedAndListedForACompanyOrAUser()
        {
            using (var db = new Database())
            {
                // The clerk has no Users row here, only a company permission for C3.
                db.Execute(Structure + "INSERT INTO Departments (DEP_Code, DEP_Name, DEP_CMP_Code) VALUES ('D1', 'Stores', 'C1'), ('D2', 'Office', 'C1'), ('D3', 'Kitchen', 'C3');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C3');");
                var departments = DepartmentsRepository.Instance;

                Assert.True(departments.CheckDepartmentsCodeExists("D1"));
                Assert.False(departments.CheckDepartmentsCodeExists("D9"));
                // As with companies, the name check skips the department's own code. Office
                // belongs to D2.
                Assert.True(departments.CheckDepartmentsNameExists("D1", "Office"));
                Assert.False(departments.CheckDepartmentsNameExists("D2", "Office"));
                // The full list is ordered by code. Ordered by name it would be Kitchen, Office,
                // Stores.
                Assert.Equal(new[] { "D1", "D2", "D3" }, departments.GetListAllDepartments().Select(d => d.data.DEP_Code));
                // The list for one company is ordered by name, so Office comes before Stores.
                Assert.Equal(new[] { "Office", "Stores" }, departments.GetListDepartmentsForCompany("C1").Select(d => d.data.DEP_Name));
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // With a company code given, that company's departments are returned even though
                // the clerk is permitted only C3.
                Assert.Equal(new[] { "Office", "Stores" }, departments.GetListDepartmentsForUserCompany("C1").Select(d => d.data.DEP_Name));
                // With an empty company code, the departments of the clerk's permitted company C3
                // are returned, which here is Kitchen.
                Assert.Equal(new[] { "Kitchen" }, departments.GetListDepartmentsForUserCompany("").Select(d => d.data.DEP_Name));
            }
        }

        [Fact]
        public void SubDepartmentsAreCheckedAndListedByDepartment()
        {
            using (var db = new Database())
            {
                // The rows are inserted out of code order, S2 before S1, so the test checks that
                // the list is sorted. No department rows are needed.
                db.Execute("INSERT INTO [Sub Departments] (SDP_Code, SDP_DEP_Code, SDP_Name) VALUES ('S2', 'D1', 'Tills'), ('S1', 'D1', 'Bins'), ('S3', 'D2', 'Post');");
                var subDepartments = SubDepartmentsRepository.Instance;

                Assert.True(subDepartments.CheckSubDepartmentsCodeExists("S3"));
                Assert.False(subDepartments.CheckSubDepartmentsCodeExists("S9"));
                // Post belongs to S3, so it clashes for S1 but not for S3 itself.
                Assert.True(subDepartments.CheckSubDepartmentsNameExists("S1", "Post"));
                Assert.False(subDepartments.CheckSubDepartmentsNameExists("S3", "Post"));
                // The full list is sorted by code, S1, S2, S3, whatever order the rows were
                // inserted in.
                Assert.Equal(new[] { "S1", "S2", "S3" }, subDepartments.GetListAllSubDepartments().Select(s => s.data.SDP_Code));
                // Only D1's sub-departments are returned, ordered by name.
                Assert.Equal(new[] { "Bins", "Tills" }, subDepartments.GetListSubDepartmentsByDepartment("D1").Select(s => s.data.SDP_Name));
            }
        }

        [Fact]
        public void CompanyDepartmentAndSubDepartmentRowsFollowThePermissions()
        {
            using (var db = new Database())
            {
                // The clerk is neither an administrator nor an all-employees user and holds a
                // single sub-department permission, S2.
                db.Execute(Structure + "INSERT INTO Departments (DEP_Code, DEP_Name, DEP_CMP_Code) VALUES ('D1', 'Stores', 'C1'), ('D2', 'Office', 'C2');"
                    + "INSERT INTO [Sub Departments] (SDP_Code, SDP_DEP_Code, SDP_Name) VALUES ('S1', 'D1', 'Bins'), ('S2', 'D1', 'Tills');"
                    + "INSERT INTO Users (USR_Name, USR_Administrator, USR_Employees) VALUES ('clerk', 'N', 'N');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'SDP', 'S2');");
                var rows = CompaniesDepartmentsSubDepartmentsRepository.Instance;

                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // The permission list gives only the permitted S2 row, joined up to its department
                // and company names.
                Assert.Equal(new[] { "Bakery/Stores/Tills" }, rows.GetListPermissionCompaniesDepartmentsSubDepartments().Select(r => r.data.CMP_Name + "/" + r.data.DEP_Name + "/" + r.data.SDP_Name));
                // Lookup by department and sub-department code ignores permissions: S1 is returned
                // although the clerk is not permitted it.
                Assert.Equal(new[] { "Bakery/Stores/Bins" }, rows.GetCompanieDepartmentSubDepartment("D1", "S1").Select(r => r.data.CMP_Name + "/" + r.data.DEP_Name + "/" + r.data.SDP_Name));
            }
        }

        [Fact]
        public void OrganisationsAndGroupsAreCheckedListedAndLinked()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Organisation (ORG_ID, ORG_Name) VALUES (1, 'Zeta'), (2, 'Alpha');"
                    + "INSERT INTO Company_Group (CGR_ID, CGR_Name) VALUES (1, 'North'), (2, 'East');");

                // The organisation name check skips the given ID. Alpha is ID 2, so it clashes for
                // ID 1 only.
                Assert.True(OrganisationRepository.Instance.CheckOrganisationNameExists(1, "Alpha"));
                Assert.False(OrganisationRepository.Instance.CheckOrganisationNameExists(2, "Alpha"));
                // Organisations and groups are listed by name: Alpha before Zeta, East before
                // North.
                Assert.Equal(new[] { "Alpha", "Zeta" }, OrganisationRepository.Instance.GetListAllOrganisations().Select(o => o.data.ORG_Name));
                Assert.True(Company_GroupRepository.Instance.CheckCompanyGroupNameExists(1, "East"));
                Assert.False(Company_GroupRepository.Instance.CheckCompanyGroupNameExists(2, "East"));
                Assert.Equal(new[] { "East", "North" }, Company_GroupRepository.Instance.GetListCompanyGroupAll().Select(g => g.data.CGR_Name));

                Link_ORG2CGRRepository.Instance.Add(2, 1);
                Link_CMP2CGRRepository.Instance.Add(1, "C1");
                Assert.True(Link_CMP2CGRRepository.Instance.CheckCompanyExists("C1"));
                Assert.False(Link_CMP2CGRRepository.Instance.CheckCompanyExists("C2"));
                Assert.Equal(new[] { "2-1" }, DataLayer.GetDataLayer.GetObjectList<Link_ORG2CGRDTO>().Select(l => l.LO2C_ORG_ID + "-" + l.LO2C_CGR_ID));
                // DeleteAll empties each link table. The sum of both counts must be zero.
                Link_ORG2CGRRepository.Instance.DeleteAll();
                Link_CMP2CGRRepository.Instance.DeleteAll();
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Link_ORG2CGRDTO>() + DataLayer.GetDataLayer.GetCount<Link_CMP2CGRDTO>());
            }
        }

        [Fact]
        public void CompanyListsFollowTheHierarchyAndTheCompanyLinks()
        {
            using (var db = new Database())
            {
                // C1 is placed in group 3 under organisation 1 and has one department with two
                // sub-departments. C2 has no group, a NULL RsaAvailability and two skill links.
                db.Execute("INSERT INTO Organisation (ORG_ID, ORG_Name) VALUES (1, 'North');"
                    + "INSERT INTO Company_Group (CGR_ID, CGR_Name) VALUES (3, 'Retail');"
                    + "INSERT INTO Link_ORG2CGR (LO2C_ORG_ID, LO2C_CGR_ID) VALUES (1, 3);"
                    + "INSERT INTO Companies (CMP_Code, CMP_Name, CMP_RsaAvailability) VALUES ('C1', 'Alpha', 1), ('C2', 'Beta', NULL);"
                    + "INSERT INTO Link_CMP2CGR (LC2CGR_CMP_Code, LC2CGR_CGR_ID) VALUES ('C1', 3);"
                    + "INSERT INTO Departments (DEP_Code, DEP_Name, DEP_CMP_Code) VALUES ('D1', 'Stores', 'C1');"
                    + "INSERT INTO [Sub Departments] (SDP_Code, SDP_DEP_Code, SDP_Name) VALUES ('S1', 'D1', 'Goods in'), ('S2', 'D1', 'Dispatch');"
                    + "INSERT INTO Link_CMP2SKL (LC2SKL_CMP_Code, LC2SKL_SKL_Code) VALUES ('C1', 5), ('C2', 5), ('C2', 6);");

                // The ungrouped company Beta comes first, with ORG_ID 0 and empty organisation and
                // group names. Alpha carries its full chain: organisation 1 North and group
                // Retail.
                Assert.Equal(new[] { "0///Beta", "1/North/Retail/Alpha" }, it5_List_OrgCgrCmpRepository.Instance.GetListOrganisationsCompanyGroupsCompanies()
                    .Select(c => c.data.ORG_ID + "/" + c.data.ORG_Name + "/" + c.data.CGR_Name + "/" + c.data.CMP_Name));
                // Beta has no departments, so it gives a single row with empty department and
                // sub-department names, and its NULL RsaAvailability reads as 0. Alpha gives one
                // row per sub-department, ordered by name: Dispatch, then Goods in.
                Assert.Equal(new[] { "Beta//:0", "Alpha/Stores/Dispatch:1", "Alpha/Stores/Goods in:1" }, it5_CompanyList_AllRepository.Instance.GetListAllLevels()
                    .Select(c => c.data.CMP_Name + "/" + c.data.DEP_Name + "/" + c.data.SDP_Name + ":" + c.data.CMP_RsaAvailability));

                // The type code picks the link table and the second argument the linked value.
                // Skill 5 links both companies and skill 6 links only C2.
                Assert.Equal(new[] { "C1", "C2" }, isys_TV5LinkedCompaniesRepository.Instance.GetListLinkedCompanies("SKL", "5").Select(c => c.data.CMPCODE));
                Assert.Equal(new[] { "C2" }, isys_TV5LinkedCompaniesRepository.Instance.GetListLinkedCompanies("SKL", "6").Select(c => c.data.CMPCODE));
                // For type CGR the companies come from the company-to-group link, so group 3 gives
                // C1.
                Assert.Equal(new[] { "C1" }, isys_TV5LinkedCompaniesRepository.Instance.GetListLinkedCompanies("CGR", "3").Select(c => c.data.CMPCODE));
            }
        }

        [Fact]
        public void AUserSeesTheCompaniesOfTheirPermittedEmployeesWithTheirGroups()
        {
            using (var db = new Database())
            {
                // Employee 1 is in C2/D2 and employee 2 is in C3/D3. The clerk holds a company
                // permission for C1 and a department permission for D2.
                db.Execute(Structure + "INSERT INTO Users (USR_Name, USR_Employees) VALUES ('clerk', 'N');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_DEP_Code) VALUES (1, 'C2', 'D2'), (2, 'C3', 'D3');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C1'), ('clerk', 'DEP', 'D2');");
                var repository = CompaniesGroupsOrganisationsRepository.Instance;

                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // C1 comes from the company permission and C2 from the employee in permitted
                // department D2. C3's employee is in D3, which is not permitted. The result is
                // ordered by name: Abbey, Bakery.
                Assert.Equal(new[] { "C2", "C1" }, repository.GetListAuthorisedNoCMPForUserName().Select(c => c.data.CMP_Code));
                // The same codes are returned as a quoted, comma-separated string in the same
                // order, ready for an SQL IN list.
                Assert.Equal("'C2','C1'", repository.GetAuthorisedINListNoCMPForUserName());
                // With an empty user name every company is returned. C2's group South shows no
                // name because group 2 has no organisation link. The two companies without an
                // organisation come first.
                iTimeSettingsHelper.SetiTimeUserName("");
                Assert.Equal(new[] { "//Abbey", "//Cafe", "Group plc/North/Bakery" },
                    repository.GetListAuthorisedNoCMPForUserName().Select(c => c.data.ORG_Name + "/" + c.data.CGR_Name + "/" + c.data.CMP_Name));
            }
        }

        [Fact]
        public void CostCentresAreCheckedAndFoundByCodeOrTerminal()
        {
            using (var db = new Database())
            {
                // A and B have different terminals, timesheet codes and timesheet flags, so each
                // check can be tested both ways.
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name, CC_Terminal_Code, CC_Timesheet1, CC_IsTimesheet) VALUES ('A', 'Bakery', 5, 'T1', 'Y'), ('B', 'Cafe', 6, 'T2', 'N');");
                var costCentres = CostCentresRepository.Instance;

                Assert.True(costCentres.CheckCostCentresCodeExists("B"));
                Assert.False(costCentres.CheckCostCentresCodeExists("Z"));
                Assert.True(costCentres.CheckCostCentresNameExists("A", "Cafe"));
                Assert.False(costCentres.CheckCostCentresNameExists("B", "Cafe"));
                // Terminal 6 belongs to B. It clashes when checked for A but not for B itself.
                Assert.True(costCentres.CheckCostCentresTerminalExists("A", "6"));
                Assert.False(costCentres.CheckCostCentresTerminalExists("B", "6"));
                // Timesheet T1 belongs to A, so the same rule applies: it clashes for B only.
                Assert.True(costCentres.CheckCostCentresTimeSheetExists("B", "T1"));
                Assert.False(costCentres.CheckCostCentresTimeSheetExists("A", "T1"));
                // The flag is read from CC_IsTimesheet, which is 'Y' for A and 'N' for B.
                Assert.True(costCentres.CheckCostCentreIsTimesheet("A"));
                Assert.False(costCentres.CheckCostCentreIsTimesheet("B"));
                Assert.Equal("Cafe", costCentres.GetCostCentreForCode("B").data.CC_Name);
                // The terminal lookup takes the terminal code as a string and finds A by its
                // terminal 5.
                Assert.Equal("Bakery", costCentres.GetCostCentreForTerminalCode("5").data.CC_Name);
            }
        }

        [Fact]
        public void CostCentresAreListedForCompaniesJobsAndWorkingPlanDays()
        {
            using (var db = new Database())
            {
                // B is archived, and C1 links to both A and B. C2 links to C, job 7 belongs to C2,
                // and working-plan day W1 belongs to C1.
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name, CC_Archive_Date) VALUES ('A', 'Bakery', NULL), ('B', 'Archive', '2001-01-01 00:00:00'), ('C', 'Cafe', NULL);"
                    + "INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C1', 'B'), ('C2', 'C');"
                    + "INSERT INTO Link_CMP2JOB (LC2JOB_CMP_Code, LC2JOB_JOB_ID) VALUES ('C2', 7);"
                    + "INSERT INTO Link_CMP2WPD (LC2WPD_CMP_Code, LC2WPD_WPD_Code) VALUES ('C1', 'W1');");
                var costCentres = CostCentresRepository.Instance;

                // The plain per-company list keeps archived cost centres, so Archive appears,
                // ordered by name.
                Assert.Equal(new[] { "Archive", "Bakery" }, costCentres.GetListCostCentresForCompany("C1").Select(c => c.data.CC_Name));
                // The active list across several companies drops B, which has an archive date, and
                // merges C1's and C2's centres by name.
                Assert.Equal(new[] { "Bakery", "Cafe" }, costCentres.GetListAllActiveCostCentresForCompaniesList(new List<string> { "C1", "C2" }).Select(c => c.data.CC_Name));
                // Job 7 is linked to C2, so C2's cost centre Cafe is returned.
                Assert.Equal(new[] { "Cafe" }, costCentres.GetListCostCentresForJobId(7).Select(c => c.data.CC_Name));
                // W1 is linked to C1, but archived B is dropped, which leaves Bakery.
                Assert.Equal(new[] { "Bakery" }, costCentres.GetListCostCentresForWorkingPlanDay("W1").Select(c => c.data.CC_Name));
                // W2 has no company link, so every cost centre is returned, archived B included.
                Assert.Equal(new[] { "Archive", "Bakery", "Cafe" }, costCentres.GetListCostCentresForWorkingPlanDay("W2").Select(c => c.data.CC_Name));
            }
        }

        [Fact]
        public void AUserSeesTheActiveCostCentresTheyArePermitted()
        {
            using (var db = new Database())
            {
                // The clerk is permitted C and archived B. User 'all' has USR_Employees 'Y' and no
                // cost-centre permissions.
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name, CC_Archive_Date) VALUES ('A', 'Bakery', NULL), ('B', 'Archive', '2001-01-01 00:00:00'), ('C', 'Cafe', NULL);"
                    + "INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C1', 'B'), ('C1', 'C');"
                    + "INSERT INTO Users (USR_Name, USR_Administrator, USR_Employees, USR_Costs) VALUES ('clerk', 'N', 'N', 'N'), ('all', 'N', 'Y', 'N');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CC', 'C'), ('clerk', 'CC', 'B');");
                var costCentres = CostCentresRepository.Instance;

                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // Archived B is dropped even though it is permitted, so the clerk sees only Cafe.
                Assert.Equal(new[] { "Cafe" }, costCentres.GetListPermissionCostCentres().Select(c => c.data.CC_Name));
                Assert.Equal(new[] { "Cafe" }, costCentres.GetListAllActivePermissionCostCentresForCompany("C1").Select(c => c.data.CC_Name));
                iTimeSettingsHelper.SetiTimeUserName("all");
                // The all-employees user sees every active cost centre without any permission
                // rows.
                Assert.Equal(new[] { "Bakery", "Cafe" }, costCentres.GetListPermissionCostCentres().Select(c => c.data.CC_Name));
                Assert.Equal(new[] { "Bakery", "Cafe" }, costCentres.GetListAllActivePermissionCostCentresForCompany("C1").Select(c => c.data.CC_Name));
            }
        }

        [Fact]
        public void ACostCentreIsDuplicatedWithItsLinksUnderANewCode()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name, CC_Terminal_Code, CC_Rate) VALUES ('A', 'Bakery', 5, 9.5), ('B', 'Cafe', 6, 1);"
                    + "INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C2', 'A');");
                var costCentres = CostCentresRepository.Instance;

                // The new name Cafe is already used by B, so the duplicate is refused with the
                // message "Value already exists".
                Assert.Equal("Value already exists", Assert.ThrowsAny<System.Exception>(() => costCentres.DuplicateCostCentresWithChildren("A", "N", "Cafe")).Message);
                // On success the call returns the new code.
                Assert.Equal("N", costCentres.DuplicateCostCentresWithChildren("A", "N", "New bakery"));

                var copy = costCentres.GetCostCentreForCode("N").data;
                // The rate 9.5 is copied, but the terminal code reads 0 instead of A's 5.
                Assert.Equal("New bakery 9.5 0", copy.CC_Name + " " + copy.CC_Rate + " " + copy.CC_Terminal_Code);
                // Both company links of A are copied to N. The OrderBy keeps the check independent
                // of the order the rows come back in.
                Assert.Equal(new[] { "C1", "C2" }, Link_CMP2CCRepository.Instance.GetListLink_CMP2CCForCostCentreCode("N").Select(l => l.data.LC2CC_CMP_Code).OrderBy(c => c));
                // The source cost centre keeps its own two links.
                Assert.Equal(2, Link_CMP2CCRepository.Instance.GetListLink_CMP2CCForCostCentreCode("A").Count);
            }
        }

        [Fact]
        public void AnEmployeesCostCentresComeFromTheirActivitiesAndTheirOwnCostCentre()
        {
            using (var db = new Database())
            {
                // Only the first activity record matches both the date and shift code D1. The
                // second has shift D2 and the third is on the next day.
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name) VALUES ('A', 'Bakery'), ('B', 'Cafe'), ('C', 'Deli');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_CC_Code) VALUES (7, 'C');"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_CC_Code) VALUES (7, '2026-05-04 00:00:00', 'D1', 'B'), (7, '2026-05-04 00:00:00', 'D2', 'A'), (7, '2026-05-05 00:00:00', 'D1', 'A');");
                var day = new System.DateTime(2026, 5, 4, 13, 0, 0);

                // The 13:00 time still matches the midnight shift date. The result is B from the
                // activity plus the employee's own cost centre C, ordered by name: Cafe, Deli.
                Assert.Equal(new[] { "Cafe", "Deli" }, CostCentresRepository.Instance.GetListActivityEmployeeCostCentresForClockNoAndShiftDateAndShiftCode(7, day, "D1", false).Select(c => c.data.CC_Name));

                // With an employee id the linked cost centres are taken off too.
                db.Execute("INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C1', 'B');"
                    + "INSERT INTO Link_EMP2EMP (LEMP_EMP_ClockNumber, LEMP_EMP_ID) VALUES (7, 5); INSERT INTO Link_EMP2CC (EMP_ClockNumber, CC_Code) VALUES (7, 'B');");
                // Company C1 links A and B. B is linked to employee 7 and drops out, which leaves
                // Bakery. The employee's own C (Deli) is added although C1 does not link it.
                Assert.Equal(new[] { "Bakery", "Deli" }, CostCentresRepository.Instance.GetMultiTimesheetLinking(0, "C1", "", 7, 5).Select(c => c.data.CC_Name));
            }
        }

        [Fact]
        public void CostCentreGroupsAreCheckedAndListedByName()
        {
            using (var db = new Database())
            {
                // No cost centres are needed for the group table.
                db.Execute("INSERT INTO [Cost Centre Groups] (CCG_Code, CCG_Name) VALUES ('G1', 'Shops'), ('G2', 'Cafes');");

                Assert.True(CostCentreGroupsRepository.Instance.CheckCostCentreGroupCodeExists("G2"));
                Assert.False(CostCentreGroupsRepository.Instance.CheckCostCentreGroupCodeExists("G3"));
                // Cafes belongs to G2, so it clashes for G1 but not for G2 itself.
                Assert.True(CostCentreGroupsRepository.Instance.CheckCostCentreGroupNameExists("G1", "Cafes"));
                Assert.False(CostCentreGroupsRepository.Instance.CheckCostCentreGroupNameExists("G2", "Cafes"));
                // Groups are listed by name: Cafes before Shops.
                Assert.Equal(new[] { "Cafes", "Shops" }, CostCentreGroupsRepository.Instance.GetListAllCostCentreGroups().Select(g => g.data.CCG_Name));
            }
        }

        [Fact]
        public void ACodesCompaniesAreReplacedWithinTheUsersCompaniesOnly()
        {
            using (var db = new Database())
            {
                // ETH code 4 is linked to C1 and C3. The clerk is permitted C1 and C2 only. No
                // Users row is seeded.
                db.Execute(Structure + "INSERT INTO Link_CMP2ETH (LC2ETH_CMP_Code, LC2ETH_ETH_Code) VALUES ('C1', 4), ('C3', 4);"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C1'), ('clerk', 'CMP', 'C2');");
                iTimeSettingsHelper.SetiTimeUserName("clerk");

                // Within the clerk's companies the list replaces the links: C1 is removed and C2
                // is added. C9 is not added, and C3, outside the clerk's companies, is kept.
                Link_CMP2ETHRepository.Instance.AddCompaniesListByCode(4, new List<string> { "C2", "C9" });
                Assert.Equal(new[] { "C2", "C3" }, DataLayer.GetDataLayer.GetObjectList<Link_CMP2ETHDTO>(customSQLString: "ORDER BY LC2ETH_CMP_Code").Select(l => l.LC2ETH_CMP_Code));
                // A null list removes all links inside the clerk's companies and again leaves C3
                // untouched.
                Link_CMP2ETHRepository.Instance.AddCompaniesListByCode(4, null);
                Assert.Equal(new[] { "C3" }, DataLayer.GetDataLayer.GetObjectList<Link_CMP2ETHDTO>().Select(l => l.LC2ETH_CMP_Code));
            }
        }

        [Fact]
        public void ACompanysCodesAreReplacedByTheStoredOnes()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name) VALUES ('A', 'Bakery'), ('B', 'Cafe'), ('C', 'Deli');"
                    + "INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C2', 'A');");

                // C1's old link to A is replaced by links to B and C. Z has no cost centre row and
                // is not added.
                Link_CMP2CCRepository.Instance.AddCodesListByCompany("C1", new List<string> { "C", "B", "Z" });
                // The company's links are read back ordered by cost-centre code.
                Assert.Equal(new[] { "B", "C" }, Link_CMP2CCRepository.Instance.GetListAllForCompany("C1").Select(l => l.data.LC2CC_CC_Code));
                // C2's link to A is not touched by the replacement for C1.
                Assert.Single(Link_CMP2CCRepository.Instance.GetListAllForCompany("C2"));
                // Deleting by company removes every link of C1.
                Link_CMP2CCRepository.Instance.DeleteByCompany("C1");
                Assert.Empty(Link_CMP2CCRepository.Instance.GetListAllForCompany("C1"));
            }
        }

        [Fact]
        public void CompanySettingsAreAddedReplacedAndReadByKey()
        {
            using (new Database())
            {
                var settings = Admin_CompanyRepository.Instance;
                settings.Add("C1", ADMINSettingEnabled.StartOfWeek, "Sun");
                settings.Add("C2", ADMINSettingEnabled.StartOfWeek, "Mon");
                // In the batch, an empty value removes C1's StartOfWeek setting and a non-empty
                // value adds OTCC_Method.
                settings.AdminCompanyBatchAddEditDelete("C1", new List<KeyValuePair<ADMINSettingEnabled, string>>
                {
                    new KeyValuePair<ADMINSettingEnabled, string>(ADMINSettingEnabled.StartOfWeek, ""),
                    new KeyValuePair<ADMINSettingEnabled, string>(ADMINSettingEnabled.OTCC_Method, "1"),
                });

                Assert.Equal("1", settings.GetSystemSettingFromCompany("C1", ADMINSettingEnabled.OTCC_Method));
                // StartOfWeek no longer exists for C1 after the batch, while C2's is unchanged.
                Assert.False(settings.DoesExist(ADMINSettingEnabled.StartOfWeek, "C1"));
                Assert.Equal("Mon", settings.GetValueifExist(ADMINSettingEnabled.StartOfWeek, "C2"));
                // A missing setting reads as an empty string, not null.
                Assert.Equal("", settings.GetValueifExist(ADMINSettingEnabled.StartOfWeek, "C1"));
                // Only companies in the list that have the key are returned, so only C2.
                Assert.Equal(new[] { "C2" }, settings.GetListByKeyAndCompanyList(ADMINSettingEnabled.StartOfWeek, new List<string> { "C1", "C2" }).Select(a => a.data.ADM_CMP_Code));
                // The key is stored as the enum member's name.
                Assert.Equal(new[] { "OTCC_Method" }, settings.GetListAllForCompany("C1").Select(a => a.data.ADM_Key));
                // A main rule is picked by key name from the company's rule list. It is null when
                // the company has no such key, as for C1 after the batch.
                Assert.Equal("Mon", settings.GetMainRule(settings.GetMainRulesForCompany("C2"), "StartOfWeek").data.ADM_Value);
                Assert.Null(settings.GetMainRule(settings.GetMainRulesForCompany("C1"), "StartOfWeek"));
            }
        }
    }
}
