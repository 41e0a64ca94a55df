/*
 * Runs each reference-list repository against rows inserted with raw SQL and checks its name-clash
 * check, its full list and, where it has one, its per-company or per-user list. Most named lists
 * share one shape, so each test passes its table, its code and name columns and lambdas over the
 * repository into NamedList, which inserts the same three rows and asserts the same outcomes.
 * Lists with extra behaviour get their own tests: lookups, documents returned, templates and
 * labels, vehicles, assets, medical disabilities, cost-centre ethnic values, labels and addresses.
 * The company-scoped lists rely on link tables pairing a company code with a list code, and the
 * user-scoped ones also rely on permission rows and the user name set through the settings helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>The reference lists: lookups, ethnic, conditions and the other named lists, documents, templates, vehicles and assets.</summary>
    public class ReferenceListTests
    {
        /// <summary>
        /// Stores Zinc (1), Apple (2) and Milk (3) in the list, Zinc and Apple linked to company C1, and checks
        /// the list's name check, its list by name and, when it has one, its list for a company.
        /// </summary>
        private static void NamedList(string table, string columns, Func<int, string, bool> nameExists, Func<IEnumerable<string>> all,
            string link = null, Func<string, IEnumerable<string>> forCompany = null)
        {
            // NamedList opens and disposes its own Database, so tests that insert more rows open a
            // second one only after the helper has returned.
            using (var db = new Database())
            {
                // The table name is bracketed because several names contain spaces, and the
                // columns must be given code first, then name, so that codes 1, 2 and 3 pair with
                // Zinc, Apple and Milk.
                db.Execute($"INSERT INTO [{table}] ({columns}) VALUES (1, 'Zinc'), (2, 'Apple'), (3, 'Milk');");
                // The name check asks whether another record already holds the name: code 1 asking
                // for Apple is true because Apple belongs to code 2.
                Assert.True(nameExists(1, "Apple"));
                // Code 2 owns Apple itself, so the check leaves a record's own row out and returns
                // false.
                Assert.False(nameExists(2, "Apple"));
                // The full list comes back sorted by name, not by code: Zinc has code 1 yet comes
                // last.
                Assert.Equal(new[] { "Apple", "Milk", "Zinc" }, all());
                // Lists with no company link stop here, so link and forCompany must be passed
                // together or not at all.
                if (link == null)
                    return;
                // The link argument carries the table and its column list, company code first: C1
                // gets codes 1 and 2, C2 gets code 3.
                db.Execute($"INSERT INTO {link} VALUES ('C1', 1), ('C1', 2), ('C2', 3);");
                // Only C1's linked rows come back, sorted by name, so Milk (linked to C2) is
                // absent and Apple precedes Zinc.
                Assert.Equal(new[] { "Apple", "Zinc" }, forCompany("C1"));
            }
        }

        [Fact]
        public void ConditionListIsCheckedAndListedForACompany()
        {
            var repository = ConditionListRepository.Instance;
            // The name check is passed as a method group, and each list is projected to its name
            // column so the helper can compare plain strings.
            NamedList("Condition List", "CNL_Code, CNL_Name", repository.CheckConditionListNameExists, () => repository.GetListAllConditionList().Select(x => x.data.CNL_Name),
                "Link_CMP2CNL (LC2CNL_CMP_Code, LC2CNL_CNL_Code)", c => repository.GetListConditionListForCompany(c).Select(x => x.data.CNL_Name));
        }

        [Fact]
        public void AllergyListIsCheckedAndListedForACompany()
        {
            var repository = AllergyListRepository.Instance;
            NamedList("Allergy List", "AGL_Code, AGL_Name", repository.CheckAllergyListNameExists, () => repository.GetListAllAllergyList().Select(x => x.data.AGL_Name),
                "Link_CMP2AGL (LC2AGL_CMP_Code, LC2AGL_AGL_Code)", c => repository.GetListAllergyListForCompany(c).Select(x => x.data.AGL_Name));
        }

        [Fact]
        public void AppraisalListIsCheckedAndListedForACompany()
        {
            var repository = AppraisalListRepository.Instance;
            NamedList("Appraisal List", "APL_Code, APL_Name", repository.CheckAppraisalListNameExists, () => repository.GetListAllAppraisalList().Select(x => x.data.APL_Name),
                "Link_CMP2APL (LC2APL_CMP_Code, LC2APL_APL_Code)", c => repository.GetListAppraisalListForCompany(c).Select(x => x.data.APL_Name));
        }

        [Fact]
        public void DisabilityListIsCheckedAndListedForACompany()
        {
            var repository = DisabilityListRepository.Instance;
            NamedList("Disability List", "DBL_Code, DBL_Name", repository.CheckDisabilityListNameExists, () => repository.GetListAllDisabilityList().Select(x => x.data.DBL_Name),
                "Link_CMP2DBL (LC2DBL_CMP_Code, LC2DBL_DBL_Code)", c => repository.GetListDisabilityListForCompany(c).Select(x => x.data.DBL_Name));
        }

        [Fact]
        public void DisciplineListIsCheckedAndListedForACompany()
        {
            var repository = DisciplineListRepository.Instance;
            NamedList("Discipline List", "DIL_Code, DIL_Name", repository.CheckDisciplineListNameExists, () => repository.GetListAllDisciplineList().Select(x => x.data.DIL_Name),
                "Link_CMP2DIL (LC2DIL_CMP_Code, LC2DIL_DIL_Code)", c => repository.GetListDisciplineListForCompany(c).Select(x => x.data.DIL_Name));
        }

        [Fact]
        public void SafetyEquipmentListIsCheckedAndListedForACompany()
        {
            var repository = SafetyEquipmentListRepository.Instance;
            NamedList("Safety Equipment List", "SAL_Code, SAL_Name", repository.CheckSafetyEquipmentListNameExists, () => repository.GetListAllSafetyEquipmentList().Select(x => x.data.SAL_Name),
                "Link_CMP2SAL (LC2SAL_CMP_Code, LC2SAL_SAL_Code)", c => repository.GetListSafetyEquipmentListForCompany(c).Select(x => x.data.SAL_Name));
        }

        [Fact]
        public void JobHistoryTypesAreCheckedAndListedForACompany()
        {
            var repository = JobHistoryTypeRepository.Instance;
            NamedList("JOB HISTORY TYPE", "JBT_Code, JBT_Name", repository.CheckJobHistoryTypeNameExists, () => repository.GetListAllJobHistoryType().Select(x => x.data.JBT_Name),
                "Link_CMP2JBT (LC2JBT_CMP_Code, LC2JBT_JBT_Code)", c => repository.GetListJobHistoryTypeForCompany(c).Select(x => x.data.JBT_Name));
        }

        [Fact]
        public void EthnicGroupsAreCheckedAndListedForCompanies()
        {
            var repository = EthnicRepository.Instance;
            // The ethnic list for companies takes a list of company codes, so the single company
            // is wrapped in a list; the result is sorted here so the test does not depend on that
            // query's own order.
            NamedList("Ethnic", "ETH_Id, ETH_Description", repository.CheckEthnicNameExists, () => repository.GetListAllEthnic().Select(x => x.data.ETH_Description),
                "Link_CMP2ETH (LC2ETH_CMP_Code, LC2ETH_ETH_Code)", c => repository.GetListAllEthnicForCompaniesList(new List<string> { c }).Select(x => x.data.ETH_Description).OrderBy(n => n));
        }

        [Fact]
        public void LanguagesAreCheckedAndListed()
        {
            var repository = LanguageRepository.Instance;
            // Languages have no company link table in this test, so only the name check and the
            // sorted list are exercised.
            NamedList("Language", "LAN_Id, LAN_Description", repository.CheckLanguageNameExists, () => repository.GetListAllLanguage().Select(x => x.data.LAN_Description));
        }

        [Fact]
        public void EmploymentTypesAreCheckedAndListed()
        {
            var repository = Employment_TypeRepository.Instance;
            NamedList("Employment_Type", "EMT_Id, EMT_Description", repository.CheckEmployment_TypeNameExists, () => repository.GetListAllEmployment_Type().Select(x => x.data.EMT_Description));
        }

        [Fact]
        public void NoteTypesAreCheckedByCodeAndNameAndListed()
        {
            var repository = Note_TypeRepository.Instance;
            // This name check takes the code as a string, so the lambda converts the helper's
            // integer code; NamedList stores 1, 2 and 3 in NTY_Code.
            NamedList("Note_Type", "NTY_Code, NTY_Description", (c, n) => repository.CheckNote_TypeNameExists(c.ToString(), n), () => repository.GetListAllNote_Type().Select(x => x.data.NTY_Description));
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Note_Type (NTY_Code, NTY_Description) VALUES ('N1', 'Phone call');");
                // The code check is an exact match: N1 was inserted, N2 was not.
                Assert.True(repository.CheckNote_TypeCodeExists("N1"));
                Assert.False(repository.CheckNote_TypeCodeExists("N2"));
            }
        }

        [Fact]
        public void ContractTypesAreCheckedByCodeAndName()
        {
            var repository = Contract_TypeRepository.Instance;
            // The helper fills only CNT_Id and CNT_Description; the code column is filled by the
            // insert below.
            NamedList("Contract_Type", "CNT_Id, CNT_Description", repository.CheckContract_TypeNameExists, () => repository.GetListAllContract_Type().Select(x => x.data.CNT_Description));
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Contract_Type (CNT_Id, CNT_Code, CNT_Description) VALUES (1, 'FT', 'Full time'), (2, 'PT', 'Part time');");
                // The code check excludes the record's own id: PT belongs to id 2, so id 1 asking
                // for PT is true and id 2 asking is false.
                Assert.True(repository.CheckContract_TypeCodeExists(1, "PT"));
                Assert.False(repository.CheckContract_TypeCodeExists(2, "PT"));
            }
        }

        [Fact]
        public void LookupsAreCheckedNumberedAndListedByType()
        {
            using (var db = new Database())
            {
                // Two Job lookups carry numbers 4 and 7, and Welder appears both as a Job and as a
                // Title value so that type scoping can be checked.
                db.Execute("INSERT INTO Lookups (Look_Code, LOOK_Type, LOOK_Number, LOOK_Value) VALUES (1, 'Job', 4, 'Welder'), (2, 'Job', 7, 'Baker'), (3, 'Title', 9, 'Welder');");
                var lookups = LookupsRepository.Instance;

                // The check is scoped by type: Job Welder belongs to code 1, so code 2 asking for
                // it is true.
                Assert.True(lookups.CheckLookupsNameExists(2, "Job", "Welder"));
                // Code 1 owns Job Welder, and the Title Welder (code 3) is ignored because its
                // type differs, so this is false.
                Assert.False(lookups.CheckLookupsNameExists(1, "Job", "Welder"));
                Assert.False(lookups.CheckLookupsNameExists(2, "Job", "Cook"));
                // The next number is the highest number for the type plus one: Job holds 4 and 7,
                // giving 8.
                Assert.Equal(8, lookups.GetLookupsNextNumber("Job"));
                // A type with no rows starts numbering at 1.
                Assert.Equal(1, lookups.GetLookupsNextNumber("Grade"));
                // Only Job rows come back, sorted by value, so Title's Welder is left out.
                Assert.Equal(new[] { "Baker", "Welder" }, lookups.GetListAllLookupsForType("Job").Select(l => l.data.LOOK_Value));
                // The job type is found by type and number: Job number 7 is Baker.
                Assert.Equal("Baker", lookups.GetEmployeeJobType("Job", 7));
                // Number 9 exists only under Title, so Job 9 yields an empty string rather than
                // null.
                Assert.Equal("", lookups.GetEmployeeJobType("Job", 9));
                // Training template 5 points at lookup code 1 (Job Welder, number 4), and that
                // lookup is linked to company C1 only.
                db.Execute("INSERT INTO [Training Template] (TPT_Code, TPT_Name, TPT_JobType_Code) VALUES (5, 'Welding basics', 1);"
                    + "INSERT INTO Link_CMP2LOOK (LC2LK_CMP_Code, LC2LK_Look_Code) VALUES ('C1', 1);");
                // The result pairs the lookup's number with its value, so code 1 comes back as 4
                // and Welder, not as its code.
                Assert.Equal(Tuple.Create(4, "Welder"), lookups.GetTrainingTemplateLookupJobType("C1", 5));
                // C2 has no link to lookup 1, so no tuple is returned.
                Assert.Null(lookups.GetTrainingTemplateLookupJobType("C2", 5));
            }
        }

        [Fact]
        public void AUserSeesTheLookupsDocumentsAndDisabilitiesOfTheirCompanies()
        {
            using (var db = new Database())
            {
                // The clerk holds CMP permissions for C1 and C2 but not C3, so every list below
                // should draw only on rows linked to those two companies.
                db.Execute("INSERT INTO Companies (CMP_Code, CMP_Name) VALUES ('C1', 'Bakery'), ('C2', 'Cafe'), ('C3', 'Deli');"
                    + "INSERT INTO Users (USR_Name, USR_Employees) VALUES ('clerk', 'N');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C1'), ('clerk', 'CMP', 'C2');"
                    + "INSERT INTO Lookups (Look_Code, LOOK_Type, LOOK_Number, LOOK_Value) VALUES (1, 'Job', 1, 'Welder'), (2, 'Job', 2, 'Baker'), (3, 'Job', 3, 'Cook');"
                    + "INSERT INTO Link_CMP2LOOK (LC2LK_CMP_Code, LC2LK_Look_Code) VALUES ('C1', 1), ('C2', 1), ('C2', 2), ('C3', 3);"
                    + "INSERT INTO Documents (DOC_Code, DOC_Name) VALUES (1, 'Passport'), (2, 'Licence'), (3, 'Visa');"
                    + "INSERT INTO Link_CMP2DOC (LC2DOC_CMP_Code, LC2DOC_DOC_Code) VALUES ('C1', 1), ('C2', 1), ('C1', 2), ('C3', 3);"
                    + "INSERT INTO [Disability List] (DBL_Code, DBL_Name) VALUES (1, 'Sight'), (2, 'Hearing');"
                    + "INSERT INTO Link_CMP2DBL (LC2DBL_CMP_Code, LC2DBL_DBL_Code) VALUES ('C1', 1), ('C2', 1), ('C3', 2);");
                // The authorised-company queries that follow are expected to use this user name to
                // find the permitted companies.
                iTimeSettingsHelper.SetiTimeUserName("clerk");

                // C1 and C2 link lookups 1 and 2; lookup 1 is linked to both yet appears once, and
                // Cook is reachable only through C3.
                Assert.Equal(new[] { "Baker", "Welder" }, LookupsRepository.Instance.GetListLookupsForAuthorisedCompanies("Job").Select(l => l.data.LOOK_Value));
                // Passport is linked to C1 and C2 and Licence to C1; Visa belongs only to C3, so
                // two distinct names come back, sorted.
                Assert.Equal(new[] { "Licence", "Passport" }, DocumentsRepository.Instance.GetListDocumentsForAuthorisedCompanies().Select(d => d.data.DOC_Name));
                // Sight is linked to both permitted companies and still appears once, while
                // Hearing is linked only to C3.
                Assert.Equal(new[] { "Sight" }, DisabilityListRepository.Instance.GetListDisabilityListForAuthorisedCompanies().Select(d => d.data.DBL_Name));
            }
        }

        [Fact]
        public void DocumentsAreCheckedAndListedByName()
        {
            var repository = DocumentsRepository.Instance;
            NamedList("Documents", "DOC_Code, DOC_Name", repository.CheckDocumentsNameExists, () => repository.GetListAllDocuments().Select(x => x.data.DOC_Name));
        }

        [Fact]
        public void AReturnedDocumentIsRecordedOnceADayAndCleared()
        {
            using (var db = new Database())
            {
                // Documents are matched by name, so only Passport and Doctors Note can be
                // recorded; no Admin row is inserted, unlike the doctors-note test below.
                db.Execute("INSERT INTO Documents (DOC_Code, DOC_Name) VALUES (1, 'Passport'), (2, 'Doctors Note');");
                var returned = DocumentsReturnedRepository.Instance;
                var day = new DateTime(2026, 5, 4);

                // The first Passport for clock number 7 on this day is recorded and returns true.
                Assert.True(returned.ProcessDocument(7, day, "Passport"));
                // The same document for the same clock number and day is refused, so each is
                // recorded at most once a day.
                Assert.False(returned.ProcessDocument(7, day, "Passport"));
                // Nine hours later is still the same day and is refused, so the comparison is by
                // date, not by time.
                Assert.False(returned.ProcessDocument(7, day.AddHours(9), "Passport"));
                // Visa has no Documents row, so nothing is recorded and the call returns false.
                Assert.False(returned.ProcessDocument(7, day, "Visa"));
                // With no UseDoctorsNote setting, a doctors note on the next day is recorded as an
                // ordinary returned document.
                Assert.True(returned.ProcessDocument(7, day.AddDays(1), "Doctors Note"));
                // Only the Passport row (document code 1) falls on the first day; the doctors note
                // is on the next.
                Assert.Equal(new[] { 1 }, returned.GetListAllDocumentsReturnedForClockNumberAndShiftDate(7, day).Select(d => d.data.DOR_DOC_Code.Value));
                // The range query covers both days, so the end date is included and both rows are
                // counted.
                Assert.Equal(2, returned.GetListAllDocumentsReturnedForClockNoAndShiftDateTo_From(7, day, day.AddDays(1)).Count);

                // The delete clears one clock number's rows for one day only.
                returned.DeleteForClockNoAndShiftDate(7, day);
                Assert.Empty(returned.GetListAllDocumentsReturnedForClockNumberAndShiftDate(7, day));
                // The doctors note on the next day survives the delete, found by document code 2,
                // clock number and date.
                Assert.Single(returned.GetListAllDocumentsReturnedForDOR_DOC_CodeClockNumberAndShiftDate(2, 7, day.AddDays(1)));
            }
        }

        [Fact]
        public void ADoctorsNoteGoesToItsOwnTableWhenTheSettingIsOn()
        {
            using (var db = new Database())
            {
                // This Admin setting switches doctors notes to their own table.
                db.Execute("INSERT INTO Admin (ADM_Key, ADM_Value) VALUES ('UseDoctorsNote', 'Y');");
                var day = new DateTime(2026, 5, 4);

                // No Documents row exists for Doctors Note here, yet it is recorded, whereas Visa
                // was refused above when the setting was absent.
                Assert.True(DocumentsReturnedRepository.Instance.ProcessDocument(7, day, "Doctors Note"));
                // The once-a-day rule also holds for the doctors-note table.
                Assert.False(DocumentsReturnedRepository.Instance.ProcessDocument(7, day, "Doctors Note"));
                // The note lands in the doctors-note table and nothing is written to the
                // returned-documents table.
                Assert.Equal(1, DataLayer.GetDataLayer.GetCount<DoctorsNoteDTO>());
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<DocumentsReturnedDTO>());
            }
        }

        [Fact]
        public void TemplatesAreCheckedAndListedForTheUsersCompanies()
        {
            var repository = TemplatesRepository.Instance;
            NamedList("Templates", "TEM_Id, TEM_Description", repository.CheckTemplatesNameExists, () => repository.GetListAllTemplates().Select(x => x.data.TEM_Description));
            using (var db = new Database())
            {
                // Templates 1 and 2 are reachable through C1 and C2, and template 1 is linked to
                // both; template 3 is linked only to C3.
                db.Execute("INSERT INTO Templates (TEM_Id, TEM_Description) VALUES (1, 'Office'), (2, 'Drivers'), (3, 'Kitchen');"
                    + "INSERT INTO Link_CMP2TEM (LC2TEM_CMP_Code, LC2TEM_TEM_ID) VALUES ('C1', 1), ('C2', 1), ('C2', 2), ('C3', 3);"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C1'), ('clerk', 'CMP', 'C2');");
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // The user's templates are those linked to any permitted company, listed once each
                // and sorted by description.
                Assert.Equal(new[] { "Drivers", "Office" }, repository.GetListUserTemplates().Select(t => t.data.TEM_Description));
            }
        }

        [Fact]
        public void ATemplatesLabelsAreAddedListedAndDeleted()
        {
            using (new Database())
            {
                var labels = TemplateLabelsRepository.Instance;
                // Labels are keyed by template number and field name; template 2 reuses
                // EMP_Surname to show that deletion stays within one template.
                labels.Add(1, "EMP_Surname", "Surname", "Family name", true);
                labels.Add(1, "EMP_Title", "Title", "Title", false);
                labels.Add(2, "EMP_Surname", "Surname", "Last name", false);

                // Each label is flattened to field, new label and mandatory flag and then sorted
                // here, so the repository's order is not relied on.
                Assert.Equal(new[] { "EMP_Surname Family name True", "EMP_Title Title False" },
                    labels.GetListTemplateLabelsByTemplate(1).Select(l => l.data.TEF_Fieldname + " " + l.data.TEF_NewLabel + " " + l.data.TEF_Mandatory).OrderBy(s => s));
                // Deleting by template removes only template 1's labels, as the two checks below
                // show.
                labels.DeleteTemplateLabelsByTemplate(1);
                Assert.Empty(labels.GetListTemplateLabelsByTemplate(1));
                Assert.Single(labels.GetListTemplateLabelsByTemplate(2));
            }
        }

        [Fact]
        public void VehicleCarGradesAreCheckedAndListedByCode()
        {
            using (var db = new Database())
            {
                // Code 2 is inserted before code 1 so that the list order below can only come from
                // sorting by code.
                db.Execute("INSERT INTO [Vehicle Car Grade] (VCG_Code, VCG_Name) VALUES (2, 'Executive'), (1, 'Standard');");

                // Standard belongs to code 1, so code 2 asking for it finds a clash.
                Assert.True(VehicleCarGradeRepository.Instance.CheckVehicleCarGradeNameExists(2, "Standard"));
                Assert.False(VehicleCarGradeRepository.Instance.CheckVehicleCarGradeNameExists(1, "Standard"));
                // Grades come back by code (Standard is 1, Executive 2), not alphabetically.
                Assert.Equal(new[] { "Standard", "Executive" }, VehicleCarGradeRepository.Instance.GetListAllVehicleCarGrade().Select(v => v.data.VCG_Name));
            }
        }

        [Fact]
        public void AssetBadgesAndLocationsAreChecked()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Assets (AST_ClockNumber, AST_Badge_Id, AST_Name) VALUES (1, 'B100', 'Laptop'), (2, 'B200', 'Van');"
                    + "INSERT INTO [Asset Locations] (ASL_Code, ASL_Name) VALUES ('L1', 'Yard'), ('L2', 'Office');");

                // The badge check excludes the asset's own clock number: B200 belongs to 2, so 1
                // asking is true and 2 asking is false.
                Assert.True(AssetsRepository.Instance.CheckAssetsBadgeExists(1, "B200"));
                Assert.False(AssetsRepository.Instance.CheckAssetsBadgeExists(2, "B200"));
                // The location code check is an exact match.
                Assert.True(AssetLocationsRepository.Instance.CheckCodeExists("L2"));
                Assert.False(AssetLocationsRepository.Instance.CheckCodeExists("L3"));
                // The location name check excludes the location's own code: Office belongs to L2.
                Assert.True(AssetLocationsRepository.Instance.CheckNameExists("L1", "Office"));
                Assert.False(AssetLocationsRepository.Instance.CheckNameExists("L2", "Office"));
                // Locations come back sorted by name.
                Assert.Equal(new[] { "Office", "Yard" }, AssetLocationsRepository.Instance.GetListAllAssetLocations().Select(l => l.data.ASL_Name));
            }
        }

        [Fact]
        public void AMedicalsDisabilitiesAreAddedListedAndDeleted()
        {
            using (new Database())
            {
                var repository = MedicalDisabilityListRepository.Instance;
                // Medical 5 gets disabilities 1 and 2 and medical 6 gets disability 1, so the
                // delete below can be shown to touch one medical code only.
                repository.AddMedicalDisabilityList(5, 1);
                repository.AddMedicalDisabilityList(5, 2);
                repository.AddMedicalDisabilityList(6, 1);

                // The codes are nullable, hence the int? array, and are sorted here before
                // comparing.
                Assert.Equal(new int?[] { 1, 2 }, repository.GetListMedicalDisabilityListByMedicalCode(5).Select(m => m.data.MDL_DBL_Code).OrderBy(c => c));
                repository.DeleteMedicalDisabilityListByMedicalCode(5);
                Assert.Empty(repository.GetListMedicalDisabilityListByMedicalCode(5));
                Assert.Single(repository.GetListMedicalDisabilityListByMedicalCode(6));
            }
        }

        [Fact]
        public void ACostCentresEthnicValuesAreReplacedAndCleared()
        {
            using (new Database())
            {
                var repository = CostCentreEthnicRepository.Instance;
                // Adding for an ethnic id and cost centre that already have a value replaces it:
                // 10 becomes 12 for ethnic 1 on A.
                repository.Add(1, "A", "10");
                repository.Add(1, "A", "12");
                repository.Add(2, "A", "5");
                repository.Add(2, "B", "7");
                // An empty value removes the pair, so ethnic 2's value of 5 on A is cleared and A
                // is left with only 1=12.
                repository.Add(2, "A", "");

                Assert.Equal(new[] { "1=12" }, repository.GetListAllCostCentreEthnicForCostCentre("A").Select(c => c.data.CCE_ETH_Id + "=" + c.data.CCE_Value));
                // Cost centre B keeps its single row, since the clearing add named A.
                Assert.Single(repository.GetListAllCostCentreEthnicForCostCentre("B"));
            }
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
                // Contact 5 is linked to addresses 2 and 3, passed as string codes, which splits
                // the addresses into current and available below.
                Contact_AddressesRepository.Instance.AddCodesListByContact(5, new List<string> { "2", "3" });

                Assert.Equal(new[] { "Buddhist", "Sikh" }, ReligionRepository.Instance.GetListAllReligion().Select(r => r.data.REL_Description));
                Assert.True(ReligionRepository.Instance.CheckReligionNameExists(1, "Buddhist"));
                Assert.False(ReligionRepository.Instance.CheckReligionNameExists(2, "Buddhist"));

                Assert.Equal(new[] { "Chemicals", "Forklifts", "Ladders" }, RiskAssessmentListRepository.Instance.GetListAllRiskAssessmentList().Select(r => r.data.RAL_Name));
                // Only C1's links count: Ladders and Chemicals, sorted by name, without Forklifts
                // from C2.
                Assert.Equal(new[] { "Chemicals", "Ladders" }, RiskAssessmentListRepository.Instance.GetListRiskAssessmentListForCompany("C1").Select(r => r.data.RAL_Name));
                Assert.True(RiskAssessmentListRepository.Instance.CheckRiskAssessmentListNameExists(1, "Forklifts"));
                Assert.False(RiskAssessmentListRepository.Instance.CheckRiskAssessmentListNameExists(2, "Forklifts"));

                LabelsRepository.Instance.AddOrUpdate("EMP", "Staff");
                LabelsRepository.Instance.AddOrUpdate("CMP", "Firm");
                // Adding a type that already has a caption replaces it, so EMP ends as Colleague
                // with one row, not two.
                LabelsRepository.Instance.AddOrUpdate("EMP", "Colleague");
                // The labels are listed sorted by type.
                Assert.Equal(new[] { "CMP Firm", "EMP Colleague" }, LabelsRepository.Instance.GetAll().Select(l => l.data.LAB_Type + " " + l.data.LAB_Caption));
                Assert.Equal("Colleague", LabelsRepository.Instance.GetLabelsByType("EMP").data.LAB_Caption);
                Assert.Equal("Firm", LabelsRepository.Instance.GetLabelsValueByType("CMP"));
                // A type with no row yields null from the value lookup.
                Assert.Null(LabelsRepository.Instance.GetLabelsValueByType("DEP"));

                Assert.Equal(new[] { "Bank Street", "Dock Road", "Mill Lane" }, AddressesRepository.Instance.GetListAllAddresses().Select(a => a.data.ADD_Line1));
                // Current addresses are those linked to the contact, sorted by first line.
                Assert.Equal(new[] { "Bank Street", "Dock Road" }, AddressesRepository.Instance.GetListCurrentAddresses(5).Select(a => a.data.ADD_Line1));
                // Available addresses are those not linked to the contact, so only Mill Lane is
                // left.
                Assert.Equal(new[] { "Mill Lane" }, AddressesRepository.Instance.GetListAvailableAddresses(5).Select(a => a.data.ADD_Line1));
            }
        }
    }
}
