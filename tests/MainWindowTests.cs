/*
 * Tests the trial and registration state that VersionManager gives the main window. SetTrialValue
 * seeds the stored DateInstalled and DateLastUsed before a VersionManager is built. Window tests
 * read the result from lblVersion and from which group boxes are enabled.
 */
using System;
using System.Windows.Forms;
using WelveLio.Versioning;
using Xunit;

namespace WelveLio.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// A new start folder gives a 30-day trial with the serial and tools groups enabled and
        /// "sample" as the chosen profile.
        /// </summary>
        [Fact]
        public void FreshTrialStartsWithFeaturesAndDaysLeft()
        {
            using (new StartFolder())
            using (WelveLio window = new WelveLio(new VersionManager()))
            {
                Assert.Equal("Trial: 30 days left", Ui.Get<Label>(window, "lblVersion").Text);
                Assert.True(Ui.Get<GroupBox>(window, "grpSerial").Enabled);
                Assert.True(Ui.Get<GroupBox>(window, "grpTools").Enabled);
                Assert.Equal("sample", Ui.Get<ComboBox>(window, "cbProfile").Text);
            }
        }

        [Fact]
        public void EndedTrialLeavesOnlyRegistration()
        {
            using (StartFolder folder = new StartFolder())
            {
                // Installed 31 days ago is past the 30 days, so the trial has ended even though
                // the last use was yesterday.
                folder.SetTrialValue("DateInstalled", DateTime.Today.AddDays(-31));
                folder.SetTrialValue("DateLastUsed", DateTime.Today.AddDays(-1));
                using (WelveLio window = new WelveLio(new VersionManager()))
                {
                    Assert.Equal("Trial Expired", Ui.Get<Label>(window, "lblVersion").Text);
                    Assert.False(Ui.Get<GroupBox>(window, "grpSerial").Enabled);
                    Assert.False(Ui.Get<GroupBox>(window, "grpTools").Enabled);
                    Assert.True(Ui.Get<GroupBox>(window, "grpLicence").Enabled);
                }
            }
        }

        [Fact]
        public void ClockSetBackEndsTheTrial()
        {
            using (StartFolder folder = new StartFolder())
            {
                // A last-used date of tomorrow is later than today. That reads as a clock set
                // back: the trial expires with the error "Date Changed".
                folder.SetTrialValue("DateInstalled", DateTime.Today);
                folder.SetTrialValue("DateLastUsed", DateTime.Today.AddDays(1));
                VersionManager vm = new VersionManager();
                // Without a window, checkTrial is called directly before Expired and Error are
                // read.
                vm.checkTrial();
                Assert.True(vm.Expired);
                Assert.Equal("Date Changed", vm.Error);
            }
        }

        [Fact]
        public void WrongOrEmptyKeyIsRefused()
        {
            using (new StartFolder())
            using (WelveLio window = new WelveLio(new VersionManager()))
            {
                // In this setup the computer key box shows "Test".
                Assert.Equal("Test", Ui.Get<TextBox>(window, "tbComputerKey").Text);
                // Both a 16-digit hex key and an empty key are refused. After each one the trial
                // label still reads 30 days left.
                foreach (string key in new[] { "0123456789ABCDEF", "" })
                {
                    Ui.Get<TextBox>(window, "tbRegKey").Text = key;
                    Ui.Click(window, "bttnRegister_Click");
                    Assert.Equal("The registration key is not valid.", Ui.Get<Label>(window, "lblRegister").Text);
                    Assert.Equal("Trial: 30 days left", Ui.Get<Label>(window, "lblVersion").Text);
                }
            }
        }

        [Fact]
        public void RemoveDropsTheKey()
        {
            using (new StartFolder())
            {
                VersionManager vm = new VersionManager();
                vm.checkTrial();
                // After remove, getKey returns an empty string and the version is not full.
                vm.remove();
                Assert.Equal("", vm.getKey());
                Assert.False(vm.isFullVersion());
            }
        }
    }
}
