/*
 * Checks that admin settings are read by the name of an ADMINSettingEnabled member, and that a
 * blank mandatory name is refused with the validation message.
 */
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>The helper rules that the jobs rest on: settings by key and the library's raised messages.</summary>
    public class HelperTests
    {
        [Fact]
        public void SystemSettingsAreReadByTheirEnumName()
        {
            using (new Database())
            {
                // The stored value is padded with spaces, yet it reads as enabled and comes back
                // trimmed.
                new AdminDTO { ADM_Key = "SHIFT_CHANGE", ADM_Value = " yes " }.Save();
                new AdminDTO { ADM_Key = "PTPLOCKING", ADM_Value = "N" }.Save();

                Assert.True(AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.SHIFT_CHANGE));
                Assert.False(AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.PTPLOCKING));
                // A key with no row reads as disabled and gives back the supplied default.
                Assert.False(AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.JOB_FILTER));
                Assert.Equal("yes", AdminRepository.Instance.GetSystemSetting(ADMINSettingEnabled.SHIFT_CHANGE, "none"));
                Assert.Equal("none", AdminRepository.Instance.GetSystemSetting(ADMINSettingEnabled.JOB_FILTER, "none"));
                // A numeric setting that has no row reads as 0.
                Assert.Equal(0, AdminRepository.Instance.GetAdminValueForTCU(ADMINSettingEnabled.JOB_FILTER));
            }
        }

        [Fact]
        public void AnEmptyNameIsRefusedWithTheLibrarysMessage()
        {
            using (new Database())
            {
                // Validation throws before any save, so the list of review types stays empty.
                var reviewType = new TrainingReviewType();
                reviewType.data.TRT_Name = "";
                var error = Assert.ThrowsAny<Exception>(() => reviewType.Validate());
                Assert.Equal("Field is mandatory", error.Message);
                Assert.Empty(TrainingReviewTypeRepository.Instance.GetListTrainingReviewTypeAll());
            }
        }
    }
}
