/*
 * Drives saving, loading, updating and deleting through the library's business classes, DTOs and
 * repositories against a fresh Database in each test. Skills are saved with their audit fields
 * set, then reloaded, updated in place and deleted; skill names are checked for clashes and listed
 * overall and per company through a link table. Other tests cover keys numbered by the database on
 * save, a batch of user settings that replaces and clears keys, picking a terminal's newest update
 * row, filtering active cost centres and drawing a random tip from lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>The data-layer paths, each through the library's own repositories and business classes.</summary>
    public class RepositoryTests
    {
        /// <summary>
        /// Returns the skill code generated on save, used as the link key below.
        /// </summary>
        private static int AddSkill(string name)
        {
            return new SkillsDTO { SKL_Name = name }.Save().SKL_Code;
        }

        [Fact]
        public void SkillIsSavedLoadedAndDeleted()
        {
            using (new Database())
            {
                // Creates a skill for clock number 42, which the reload below checks.
                var skill = new Skill(42, true);
                skill.data.SKI_Date = new DateTime(2026, 3, 1, 8, 30, 0);
                skill.data.SKI_Cost = 12.5m;
                skill.data.SKI_Level = 'B';
                skill.data.SKI_Reviewed = 'Y';
                // After saving, the record holds a positive id and a reviewed-when audit time,
                // since it was saved with reviewed set to Y.
                skill.SaveRecord('N');

                Assert.True(skill.data.SKI_Id > 0);
                Assert.NotNull(skill.data.SKI_AuditReviewedWhen);
                var loaded = new Skill(skill.data.SKI_Id).data;
                Assert.Equal(42, loaded.SKI_Clock_No);
                Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), loaded.SKI_Date);
                Assert.Equal(12.5m, loaded.SKI_Cost);
                Assert.Equal('B', loaded.SKI_Level);
                Assert.Equal('Y', loaded.SKI_Reviewed);

                loaded.SKI_Detail = "renewed";
                // Saving a record that was loaded updates it in place: the row count stays at 1
                // and the new detail is read back.
                new Skill(loaded).SaveRecord('Y');
                Assert.Equal(1, DataLayer.GetDataLayer.GetCount<SkillDTO>());
                Assert.Equal("renewed", new Skill(loaded.SKI_Id).data.SKI_Detail);

                // Deleting through the business class removes the only row, leaving a count of
                // zero.
                new Skill(loaded).DeleteRecord();
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<SkillDTO>());
            }
        }

        [Fact]
        public void SkillNamesAreCheckedListedAndJoinedToCompanies()
        {
            using (new Database())
            {
                int welding = AddSkill("Welding"), driving = AddSkill("Driving"), firstAid = AddSkill("First aid");
                new Link_CMP2SKLDTO { LC2SKL_CMP_Code = "C1", LC2SKL_SKL_Code = welding }.Save();
                new Link_CMP2SKLDTO { LC2SKL_CMP_Code = "C1", LC2SKL_SKL_Code = driving }.Save();
                new Link_CMP2SKLDTO { LC2SKL_CMP_Code = "C2", LC2SKL_SKL_Code = firstAid }.Save();

                // The name check excludes the skill's own code: Driving belongs to driving, so
                // welding asking is true and driving asking is false.
                Assert.True(SkillsRepository.Instance.CheckSkillsNameExists(welding, "Driving"));
                Assert.False(SkillsRepository.Instance.CheckSkillsNameExists(driving, "Driving"));
                Assert.False(SkillsRepository.Instance.CheckSkillsNameExists(welding, "Cooking"));

                Assert.Equal(new[] { "Driving", "First aid", "Welding" }, SkillsRepository.Instance.GetListAllSkills().Select(s => s.data.SKL_Name));
                // C1 links welding and driving, returned sorted by name; First aid belongs to C2.
                Assert.Equal(new[] { "Driving", "Welding" }, SkillsRepository.Instance.GetListSkillsForCompany("C1").Select(s => s.data.SKL_Name));
                // A company with no links yields an empty list, not null.
                Assert.Empty(SkillsRepository.Instance.GetListSkillsForCompany("C9"));
            }
        }

        [Fact]
        public void RecordsWhoseWrittenKeyIsUnsetAreNumberedByTheDatabase()
        {
            using (new Database())
            {
                var first = new MovementReason();
                first.data.MVR_Description = "Lunch";
                // MVR_ID is never set before saving, yet each save gets its own id, shown by the
                // distinct ids and the descriptions read back by id.
                first.SaveRecord();
                var second = new MovementReason();
                second.data.MVR_Description = "Site visit";
                second.SaveRecord();

                Assert.NotEqual(first.data.MVR_ID, second.data.MVR_ID);
                Assert.Equal("Lunch", MovementReasonRepository.Instance.GetDescriptionMatchingId(first.data.MVR_ID));
                Assert.Equal("Site visit", MovementReasonRepository.Instance.GetDescriptionMatchingId(second.data.MVR_ID));
            }
        }

        [Fact]
        public void UserSettingsBatchReplacesAndClearsKeysInOneRawQuery()
        {
            using (new Database())
            {
                var repository = User_KVPRepository.Instance;
                repository.User_KVPBatchAddEditDelete("ann", new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("Grid", "Wide"),
                    new KeyValuePair<string, string>("Site", "North"),
                });
                // The second batch overwrites Grid and sends an empty value for Site, which
                // removes that key rather than storing an empty string.
                repository.User_KVPBatchAddEditDelete("ann", new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("Grid", "Narrow"),
                    new KeyValuePair<string, string>("Site", ""),
                });

                var stored = repository.GetListAllForUser("ann");
                Assert.Equal(new[] { "Grid=Narrow" }, stored.Select(s => s.data.UKV_Type + "=" + s.data.UKV_Code));
            }
        }

        [Fact]
        public void LastTerminalUpdateIsTheNewestRow()
        {
            using (new Database())
            {
                // Rows are inserted in the order 3, 9, 5, so insertion order and date order
                // differ.
                foreach (var day in new[] { 3, 9, 5 })
                    new Terminal_ClockNumbersDTO { TCN_TER_Code = "T1", TCN_ClockNumber = day, TCN_LastUpdate = new DateTime(2026, 1, day) }.Save();

                // The newest row is chosen by last-update time, so day 9 wins even though day 5
                // was inserted last.
                Assert.Equal(9, TerminalClockNumbersRepository.Instance.GetLastUpdate("T1").data.TCN_ClockNumber);
                // A terminal with no rows yields null.
                Assert.Null(TerminalClockNumbersRepository.Instance.GetLastUpdate("T2"));
            }
        }

        [Fact]
        public void GivenTransactSqlRunsOnTheStandIn()
        {
            using (var db = new Database())
            {
                // B has no archive date, A an archive date in the past and C one far in the
                // future; the lookups carry no code, and only two are of type Tip.
                db.Execute("INSERT INTO [Cost Centres] (CC_Code, CC_Name, CC_Archive_Date) VALUES ('B', 'Bakery', NULL), ('A', 'Archive', '2001-01-01 00:00:00'), ('C', 'Cafe', '2999-01-01 00:00:00');"
                    + "INSERT INTO Lookups (LOOK_Type, LOOK_Value) VALUES ('Tip', 'Save often'), ('Tip', 'Back up'), ('Other', 'x');");

                // Active cost centres are those with no archive date or one still ahead, sorted by
                // name, so A is left out.
                Assert.Equal(new[] { "Bakery", "Cafe" }, CostCentresRepository.Instance.GetListAllActiveCostCentres().Select(c => c.data.CC_Name));
                // Exactly one row is returned, and it must be one of the two Tip values, never the
                // Other row.
                var tip = LookupsRepository.Instance.GetRandomTipOfTheDay();
                Assert.Single(tip);
                Assert.Contains(tip[0].data.LOOK_Value, new[] { "Save often", "Back up" });
            }
        }
    }
}
