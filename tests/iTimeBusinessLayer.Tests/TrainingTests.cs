/*
 * Tests training lists, training records, templates, sub-trainings and supersession links, with
 * each test opening its own Database and seeding rows by SQL or through SaveRecord. Refusal turns
 * any thrown exception into its message, so validation failures are compared as text. Links reads
 * the supersession table through DataLayer as "code>superseded" pairs, ordered by the first code.
 * Tests that depend on the current user set the user name through iTimeSettingsHelper and reset it
 * to empty in a finally block, so no later test inherits it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Training lists, records, templates and supersession, through the training repositories and business classes.</summary>
    public class TrainingTests
    {
        /// <summary>
        /// ThrowsAny accepts derived exception types too, and fails the test if nothing is thrown.
        /// </summary>
        private static string Refusal(Action action)
        {
            return Assert.ThrowsAny<Exception>(action).Message;
        }

        private static IEnumerable<string> Links()
        {
            // The ordering keeps the asserted sequence stable; each seeded link here has a
            // distinct first code.
            return DataLayer.GetDataLayer.GetObjectList<Link_STR_SupersessionDTO>(customSQLString: "ORDER BY LST_STR_Code")
                .Select(l => l.LST_STR_Code + ">" + l.LST_Supersede_Code);
        }

        [Fact]
        public void TrainingListsAreCheckedAndLinkedToTheUsersCompanies()
        {
            using (var db = new Database())
            {
                // The clerk may use C1 and C2 but not C3, which decides which company links the
                // clerk's saves may touch.
                db.Execute("INSERT INTO Companies (CMP_Code, CMP_Name) VALUES ('C1', 'Alpha'), ('C2', 'Beta'), ('C3', 'Gamma');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C1'), ('clerk', 'CMP', 'C2');");
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                try
                {
                    var firstAid = new TrainingList();
                    firstAid.data.TRL_Name = "First aid";
                    firstAid.Validate(new List<string> { "C1" });
                    firstAid.SaveRecord(new List<string> { "C1", "C2" });
                    var forklift = new TrainingList();
                    forklift.data.TRL_Name = "Forklift";
                    // Forklift is linked only to C3, outside the clerk's companies, so it must
                    // stay out of the user list.
                    forklift.SaveRecord(new List<string> { "C3" });

                    var copy = new TrainingList();
                    copy.data.TRL_Name = "First aid";
                    // The same name is refused as a duplicate. A new name with an empty company
                    // list is refused as mandatory.
                    Assert.Equal("Value already exists", Refusal(() => copy.Validate(new List<string> { "C1" })));
                    copy.data.TRL_Name = "Fire";
                    Assert.Equal("Field is mandatory", Refusal(() => copy.Validate(new List<string>())));

                    Assert.Equal(new[] { "First aid" }, TrainingListRepository.Instance.GetListTrainingForCompany("C2").Select(t => t.data.TRL_Name));
                    // Only First aid is returned, because Forklift's sole company, C3, is not one
                    // of the clerk's.
                    Assert.Equal(new[] { "First aid" }, TrainingListRepository.Instance.GetListTrainingForUser().Select(t => t.data.TRL_Name));

                    // A new company list replaces the links of the user's own companies only.
                    db.Execute("INSERT INTO Link_CMP2TRL (LC2TRL_CMP_Code, LC2TRL_TRL_Code) VALUES ('C3', " + firstAid.GetKey() + ");");
                    // Resaving with only C1 drops the clerk's C2 link, but the hand-inserted C3
                    // link survives because C3 is not the clerk's company.
                    firstAid.SaveRecord(new List<string> { "C1" });
                    Assert.Equal(new[] { "First aid", "Forklift" }, TrainingListRepository.Instance.GetListTrainingForCompany("C3").Select(t => t.data.TRL_Name));
                    Assert.Empty(TrainingListRepository.Instance.GetListTrainingForCompany("C2"));
                    // A list naming a company whose link the delete kept saves without a duplicate.
                    firstAid.SaveRecord(new List<string> { "C2", "C3" });
                    // C3 was already linked, so the result shows First aid exactly once for C2
                    // with no duplicate row left behind.
                    Assert.Equal(new[] { "First aid" }, TrainingListRepository.Instance.GetListTrainingForCompany("C2").Select(t => t.data.TRL_Name));
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
            }
        }

        [Fact]
        public void TrainingRecordsAreValidatedAndStampedWhenReviewed()
        {
            using (new Database())
            {
                // Every step below feeds the same record through Validate and fixes one fault at a
                // time, so each message belongs to a single rule.
                var training = new Training(7, true);
                Assert.Equal("Field is mandatory", Refusal(() => training.Validate(null, new List<string>(), "")));
                training.data.TRN_Code = 1;
                // Twenty-one characters is one over the limit of 20.
                Assert.Equal("Trainer cannot be longer than 20 chars.", Refusal(() => training.Validate(null, new List<string>(), new string('x', 21))));
                training.data.TRN_Date = DateTime.Today.AddDays(3);
                training.data.TRN_DateTo = DateTime.Today;
                // A To date three days before Date is refused outright.
                Assert.Equal("The To date cannot be older than Date.", Refusal(() => training.Validate(null, new List<string>(), "")));
                training.data.TRN_DateTo = null;
                // With no To date and a Date three days ahead, validation raises an
                // OkCancelException whose Source names the warning. Passing that name in the
                // ignore list lets the call through.
                var warning = Assert.Throws<OkCancelException>(() => training.Validate(null, new List<string>(), ""));
                Assert.Equal("Ignore1", warning.Source);
                training.Validate(null, new List<string> { warning.Source }, "");
                // Passing the record's own date as the first argument also passes, with an empty
                // ignore list.
                training.Validate(training.data.TRN_Date, new List<string>(), "");

                training.data.TRN_Reviewed = 'N';
                // With Reviewed set to N, the result and trainer are saved but no review audit is
                // stamped.
                training.SaveRecord('N', "Pass", "Jo Bloggs");
                var saved = new Training(training.data.TRN_Id).data;
                Assert.Equal("Pass Jo Bloggs N", saved.TRN_Result + " " + saved.TRN_By + " " + saved.TRN_Reviewed);
                Assert.Null(saved.TRN_AuditReviewedWho);

                iTimeSettingsHelper.SetiTimeUserName("boss");
                try
                {
                    saved.TRN_Reviewed = 'X';
                    // Saved with Reviewed set to X and the flag N under user "boss", the record
                    // reloads with Reviewed Y, the reviewer boss and a review time set.
                    new Training(saved).SaveRecord('N');
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
                saved = new Training(training.data.TRN_Id).data;
                Assert.Equal("Y boss", saved.TRN_Reviewed + " " + saved.TRN_AuditReviewedWho);
                Assert.NotNull(saved.TRN_AuditReviewedWhen);
            }
        }

        [Fact]
        public void AnEmployeesTrainingIsListedWithItsNamesTrainerAndOutstandingReviews()
        {
            using (var db = new Database())
            {
                // Record 1 names trainer 9, the employee Tom Hart. Record 2 has free-text trainer
                // Acme Ltd, record 3 has no trainer, and record 4 belongs to clock 8, so it is
                // excluded.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname) VALUES (9, 'Tom', 'Hart');"
                    + "INSERT INTO [Training List] (TRL_Code, TRL_Name) VALUES (1, 'First aid'), (2, 'Forklift');"
                    + "INSERT INTO [SUB TRAINING LIST] (STR_Code, STR_TRL_Code, STR_Name) VALUES (5, 1, 'Burns');"
                    + "INSERT INTO [Training Review Type] (TRT_Code, TRT_Name) VALUES (3, 'Refresher');"
                    + "INSERT INTO [Training Course Priority] (TCP_Code, TCP_Name) VALUES (4, 'Urgent');"
                    + "INSERT INTO Training (TRN_Id, TRN_Clock_No, TRN_Code, TRN_STR_Code, TRN_TRT_Code, TRN_TCP_Code, TRN_By, TRN_Review, TRN_Reviewed) VALUES"
                    + " (1, 7, 1, 5, 3, 4, '9', '2027-01-01 00:00:00', 'N'),"
                    + " (2, 7, 2, NULL, NULL, NULL, 'Acme Ltd', '2027-01-01 00:00:00', 'Y'),"
                    + " (3, 7, 1, 5, 3, NULL, NULL, NULL, 'N'),"
                    + " (4, 8, 1, 5, 3, NULL, NULL, '2027-01-01 00:00:00', 'N');");

                // Ordering by TRN_Id fixes the row order for the comparison. string.Join renders
                // any null name as an empty field.
                var grid = TrainingRecordsGridRepository.Instance.GetEmployeeTrainingRecords(7).OrderBy(t => t.data.TRN_Id);
                Assert.Equal(new[] { "First aid/Burns/Refresher/Urgent/Hart, T (9)", "Forklift////Acme Ltd", "First aid/Burns/Refresher//" },
                    grid.Select(t => string.Join("/", t.data.TRL_Name, t.data.STR_Name, t.data.TRT_Name, t.data.TCP_Name, t.data.Trainer)));

                // Records 1 and 3 both match these codes, but only record 1, which has a review
                // date, is returned.
                Assert.Equal(new[] { 1 }, TrainingRepository.Instance.GetListTrainingForEmployeeAndType(7, 1, 5, 3).Select(t => t.data.TRN_Id));
                // Record 2 stores NULL sub-training and type, and passing 0 for them finds
                // nothing.
                Assert.Empty(TrainingRepository.Instance.GetListTrainingForEmployeeAndType(7, 2, 0, 0));
                // Sub-training 5 is used by seeded records, while 6 is used by none.
                Assert.True(TrainingRepository.Instance.CheckTrainingSubTrainingExists(5));
                Assert.False(TrainingRepository.Instance.CheckTrainingSubTrainingExists(6));
            }
        }

        [Fact]
        public void TemplatesAreValidatedDuplicatedWithTheirListsAndClearedOfAccessControl()
        {
            using (var db = new Database())
            {
                // Job type 40 is linked to company C1, which is how the template later appears in
                // C1's template list.
                db.Execute("INSERT INTO Lookups (Look_Code, LOOK_Type, LOOK_Value) VALUES (40, 'JobType', 'Driver');"
                    + "INSERT INTO Link_CMP2LOOK (LC2LK_CMP_Code, LC2LK_Look_Code) VALUES ('C1', 40);");
                var template = new TrainingTemplate();
                template.data.TPT_Name = "Drivers";
                // A name without a job type is refused.
                Assert.Equal("Field is mandatory", Refusal(() => template.Validate()));
                template.data.TPT_JobType_Code = 40;
                template.data.TPT_AccessControl = 1;
                template.Validate();
                // SaveRecord is passed -1 for the new template, and later the template's own code
                // for the update.
                template.SaveRecord(-1);
                var entry = new TrainingTemplateList(template.data.TPT_Code, true);
                Assert.Equal("Field is mandatory", Refusal(() => entry.Validate()));
                foreach (int course in new[] { 1, 2 })
                {
                    entry = new TrainingTemplateList(template.data.TPT_Code, true);
                    entry.data.TPL_TRL_Code = course;
                    // The loop gives course 1 sub-training 5 and course 2 sub-training 6, with all
                    // three flags set to 1.
                    entry.data.TPL_STR_Code = course + 4;
                    entry.data.TPL_AccessControl = entry.data.TPL_Expired = entry.data.TPL_Missing = 1;
                    entry.SaveRecord();
                }
                Assert.True(TrainingTemplateRepository.Instance.IsTemplateAccessControl(template.data.TPT_Code));
                Assert.Equal(new[] { "Drivers" }, TrainingTemplateRepository.Instance.GetListAllTrainingTemplateForCompany("C1").Select(t => t.data.TPT_Name));

                // Duplicating under the existing name is refused. A new name returns the copy's
                // code, and the copy gets both entries with Missing still 1.
                Assert.Equal("Value already exists", Refusal(() => TrainingTemplateRepository.Instance.DuplicateTrainingTemplateWithChildren(template.data.TPT_Code, "Drivers")));
                int copy = TrainingTemplateRepository.Instance.DuplicateTrainingTemplateWithChildren(template.data.TPT_Code, "Drivers 2");
                Assert.Equal(new[] { "1:1", "2:1" }, TrainingTemplateListRepository.Instance.GetListTrainingTemplateListByTrainingTemplate(copy)
                    .Select(l => l.data.TPL_TRL_Code + ":" + l.data.TPL_Missing));

                // Saving with access control 0 clears AccessControl, Expired and Missing on this
                // template's entries but leaves the copy's entries untouched.
                template.data.TPT_AccessControl = 0;
                template.SaveRecord(template.data.TPT_Code);
                // This removes the entry for course 2, the one with sub-training 6, leaving course
                // 1 in the original template.
                TrainingTemplateListRepository.Instance.DeleteTrainingTemplateListBySubTraining(6);
                Assert.Equal(new[] { "1:0:0:0" }, TrainingTemplateListRepository.Instance.GetListTrainingTemplateListByTrainingTemplate(template.data.TPT_Code)
                    .Select(l => l.data.TPL_TRL_Code + ":" + l.data.TPL_AccessControl + ":" + l.data.TPL_Expired + ":" + l.data.TPL_Missing));
                Assert.Equal(new[] { "1:1" }, TrainingTemplateListRepository.Instance.GetListTrainingTemplateListByTrainingTemplate(copy)
                    .Select(l => l.data.TPL_TRL_Code + ":" + l.data.TPL_Missing));
            }
        }

        [Fact]
        public void TemplateListsShowWhichCoursesTheEmployeeHasStillToDo()
        {
            using (var db = new Database())
            {
                // Template 1 holds First aid with sub-training 5 on a 12-month cycle, plus
                // Forklift on a 24-month cycle marked as a new-starter course. Employee 7's First
                // aid review falls in the future, while the Forklift review is long past.
                db.Execute("INSERT INTO [Training List] (TRL_Code, TRL_Name, TRL_Duration) VALUES (1, 'First aid', '8'), (2, 'Forklift', NULL);"
                    + "INSERT INTO [SUB TRAINING LIST] (STR_Code, STR_TRL_Code, STR_Name) VALUES (5, 1, 'Burns');"
                    + "INSERT INTO [Training Template List] (TPL_TPT_Code, TPL_TRL_Code, TPL_STR_Code, TPL_TRT_Code, TPL_Cycle, TPL_NewStarter) VALUES"
                    + " (1, 2, 0, 0, 24, 1), (1, 1, 5, 0, 12, 0), (2, 1, 0, 0, 6, 0);"
                    + "INSERT INTO Training (TRN_Clock_No, TRN_Code, TRN_STR_Code, TRN_Review, TRN_Reviewed) VALUES"
                    + " (7, 1, 5, '2999-01-01 00:00:00', 'N'), (7, 2, NULL, '2001-01-01 00:00:00', 'N'), (8, 1, 5, '2999-01-01 00:00:00', 'N');");

                // First aid comes back before Forklift even though Forklift's entry was inserted
                // first. Forklift has no sub-training name.
                Assert.Equal(new[] { "First aid/Burns/12", "Forklift//24" }, TrainingTemplateListGridRepository.Instance.GetListForTrainingTemplateCode(1)
                    .Select(l => l.data.TRL_Name + "/" + l.data.STR_Name + "/" + l.data.TPL_Cycle));
                // Here both courses count as existing, whatever the review dates are.
                Assert.Equal(new[] { "First aid:1", "Forklift:1" }, TrainingTemplateListGridRepository.Instance.GetListForEmployeeTrainingTemplateCode(1, 7)
                    .Select(l => l.data.TRL_Name + ":" + l.data.TrainingExists).OrderBy(s => s));

                // Only reviews still to come count as done; new-starter courses are left out unless asked for.
                Assert.Equal(new[] { "1:8:1", "2:0:0" }, TrainingTemplateListGridRepository.Instance.GetListForEmployeeTrainingTemplateDetails(1, 7, 1)
                    .Select(l => l.data.TRL_Code + ":" + l.data.TRL_Duration + ":" + l.data.TrainingExists).OrderBy(s => s));
                // With the third argument 0, the new-starter Forklift course is left out.
                Assert.Equal(new[] { 1 }, TrainingTemplateListGridRepository.Instance.GetListForEmployeeTrainingTemplateDetails(1, 7, 0).Select(l => l.data.TRL_Code));
            }
        }

        [Fact]
        public void SubTrainingsAreListedWithTheOnesTheySupersede()
        {
            using (var db = new Database())
            {
                // Sub-trainings 1 to 3 belong to training 10 and 4 to training 11. Code 1
                // supersedes 2, 3 and 4, and code 3 supersedes 2.
                db.Execute("INSERT INTO [SUB TRAINING LIST] (STR_Code, STR_TRL_Code, STR_Name) VALUES (1, 10, 'Level 3'), (2, 10, 'Level 1'), (3, 10, 'Level 2'), (4, 11, 'Basic');"
                    + "INSERT INTO Link_STR_Supersession (LST_STR_Code, LST_Supersede_Code) VALUES (1, 2), (1, 3), (3, 2), (1, 4);");

                // Results are in name order and hold training 10's rows only.
                Assert.Equal(new[] { "Level 1", "Level 2", "Level 3" }, SUBTRAININGLISTRepository.Instance.GetListSUBTRAININGLISTForTrainingCode(10).Select(s => s.data.STR_Name));
                // Every sub-training except code 3 is returned, across trainings.
                Assert.Equal(new[] { "Basic", "Level 1", "Level 3" }, SUBTRAININGLISTRepository.Instance.GetListSUBTRAININGLISTAllExceptCode(3).Select(s => s.data.STR_Name));
                // The check skips the row with the given code. "Level 2" belongs to code 3, so
                // excluding code 1 finds it and excluding code 3 does not.
                Assert.True(SUBTRAININGLISTRepository.Instance.CheckSUBTRAININGLISTNameExists(1, "Level 2"));
                Assert.False(SUBTRAININGLISTRepository.Instance.CheckSUBTRAININGLISTNameExists(3, "Level 2"));

                // Y marks sub-trainings that supersede at least one other. Level 1, code 2,
                // supersedes none.
                Assert.Equal(new[] { "Level 1:", "Level 2:Y", "Level 3:Y" }, SUBTRAININGLISTSupersedeRepository.Instance.GetListSUBTRAININGLISTSupersedeForTrainingCode(10)
                    .Select(s => s.data.STR_Name + ":" + s.data.Supersede));
                // For code 1 the other two subs of training 10 are listed and both ticked. Sub 4
                // is absent because it belongs to training 11.
                Assert.Equal(new[] { "2 Level 1 1", "3 Level 2 1" }, SubTrainingSupersedeGridRepository.Instance.GetListSubTrainingTypesSuperseded(10, 1)
                    .Select(s => s.data.LST_Supersede_Code + " " + s.data.STR_Name + " " + s.data.Ticked));
                // For code 3, Level 1 is ticked because 3 supersedes 2. Level 3 is listed
                // unticked.
                Assert.Equal(new[] { "2 Level 1 1", "1 Level 3 0" }, SubTrainingSupersedeGridRepository.Instance.GetListSubTrainingTypesSuperseded(10, 3)
                    .Select(s => s.data.LST_Supersede_Code + " " + s.data.STR_Name + " " + s.data.Ticked));
            }
        }

        [Fact]
        public void AccessTrainingReportsMissingAndExpiredCoursesOfTheDoor()
        {
            using (var db = new Database())
            {
                // Clock 7's profile P1 grants active level A1, which has training enabled with
                // template 3 and training checks on terminal T1. Courses 1 and 2 are
                // access-controlled and course 4 is not. Course 1's review predates the check
                // date.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_ACP_Code) VALUES (7, 'P1');"
                    + "INSERT INTO Access_Profile_Levels (APL_ACP_Code, APL_ACS_Code, APL_Active) VALUES ('P1', 'A1', 1);"
                    + "INSERT INTO [Access Levels] (ACS_Code, ACS_EnableTraining, ACS_TPT_Code) VALUES ('A1', 1, 3);"
                    + "INSERT INTO [Access Level Details] (ALD_ACS_Code, ALD_TER_Code, ALD_Training) VALUES ('A1', 'T1', 1);"
                    + "INSERT INTO [Training Template List] (TPL_TPT_Code, TPL_TRL_Code, TPL_AccessControl, TPL_Expired, TPL_Missing) VALUES (3, 1, 1, 1, 1), (3, 2, 1, 1, 1), (3, 4, 0, 1, 1);"
                    + "INSERT INTO Training (TRN_Clock_No, TRN_Code, TRN_Review) VALUES (7, 1, '2026-01-01 00:00:00');");

                var checks = TrainingRepository.Instance.welrobex_itime_fms_CheckAccessTraining("T1", 7, new DateTime(2026, 5, 4));
                // Course 1 reports expired with its review date, and course 2 reports missing with
                // a null date. A null DateTime? sorts lowest, so the descending order puts the
                // missing row last.
                Assert.Equal(new[] { "A1 2026-01-01 0 1", "A1  1 0" }, checks.OrderByDescending(c => c.data.AT_Date_Review)
                    .Select(c => c.data.AT_ACS_Code + " " + c.data.AT_Date_Review?.ToString("yyyy-MM-dd") + " " + c.data.AT_Missing_Error + " " + c.data.AT_Expired_Error));
                // T2 has no access level detail rows, so nothing is checked.
                Assert.Empty(TrainingRepository.Instance.welrobex_itime_fms_CheckAccessTraining("T2", 7, new DateTime(2026, 5, 4)));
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

                // This removes only links where code 1 supersedes others. The 4>1 link, where 1 is
                // the superseded code, survives.
                Link_STR_SupersessionRepository.Instance.DeleteAllSupersessionsForCode(1);
                Assert.Equal(new[] { "2>3", "4>1" }, Links());
                // This removes links where 3 is the superseded code, so 2>3 goes.
                Link_STR_SupersessionRepository.Instance.DeleteAllLinkedSupersessionsForCode(3);
                Assert.Equal(new[] { "4>1" }, Links());

                // Job type 40 leads to template Warehouse and its courses 1 and 2. First aid
                // appears once per linked company, while Forklift has no company link and so an
                // empty company.
                var training = its_sm_JobTypeTrainingRepository.Instance.GetListJobTrainingType(40);
                Assert.Equal(new[] { "First aid 12 C1", "First aid 12 C2", "Forklift 24 " },
                    training.Select(t => t.data.TRL_Name + " " + t.data.TRL_Training_Cycle + " " + t.data.LC2TRL_CMP_Code));
                // No template has job type 42.
                Assert.Empty(its_sm_JobTypeTrainingRepository.Instance.GetListJobTrainingType(42));
            }
        }
    }
}
